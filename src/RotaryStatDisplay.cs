/*
 * Shows a three-digit number as three digit sprites placed side by side, next to an icon button.
 * CreateNew builds the button and the three digit sprites in hundreds, tens and ones order.
 * SetValue later switches each digit to a new frame on the same sprite sheet. CreateNew must
 * therefore run before SetValue, because SetValue indexes digits 0 to 2 directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class RotaryStatDisplay : StatDisplay
{
    protected List<SpriteBase> digits;
    #region Constructors
    public RotaryStatDisplay() { }

    /// <param name="_buttonWidth">Width</param>
    /// <param name="_buttonHeight">Height</param>
    public static RotaryStatDisplay CreateNew(float _buttonWidth, float _buttonHeight, Vector2 _buttonOffset)
    {
        // Add RotaryStatDisplay Component, set to variable.
        GameObject obj = new GameObject();
        RotaryStatDisplay script = (RotaryStatDisplay)obj.AddComponent(typeof(RotaryStatDisplay));

        //Size may need to be tweaked, but for now, based on given size param.
        script.Width = _buttonWidth;
        script.Height = _buttonHeight;

        // Create the visual components
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(_buttonWidth, _buttonHeight, false);
        script.imageButton = ButtonBase.CreateNew(_buttonWidth, _buttonHeight, sprite, sprite, sprite, sprite);
        script.AddChild(script.imageButton);
        script.imageButton.transform.localPosition = new Vector3(_buttonOffset.x, _buttonOffset.y, 1f);

        script.digits = new List<SpriteBase>();
		
		// Offsets are multiples of 1/30. The digits are spaced 10/30 apart even though each one is
		// 11/30 wide and 38/30 tall.
		Vector3 offsetPos = new Vector3(-0.033333335f, -0.2f, 00);
		
		script.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28672, (0.033333335f * 11), (0.033333335f * 38) ));
		script.AddChild(script.digits[0]);
		// The digits are placed with world positions, not local ones, after they are parented.
		script.digits[0].transform.position = offsetPos;
		offsetPos+=new Vector3(0.033333335f * 10, 0, 0);
		
		script.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28672 + 1, (0.033333335f * 11), (0.033333335f * 38) ));
		script.AddChild(script.digits[1]);
		script.digits[1].transform.position = offsetPos;
		offsetPos+=new Vector3(0.033333335f * 10, 0, 0);
		
		script.digits.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28672 + 2, (0.033333335f * 11), (0.033333335f * 38) ));
		script.AddChild(script.digits[2]);
		script.digits[2].transform.position = offsetPos;
        return script;
    }
	#endregion
	
    public void SetValue(int _value)
    {
        int first, second, third;
        int temp = 0;
        // This is the same sheet number the digit sprites were created from. The frame indices
        // passed below are the digit values, or 10 in place of a leading zero.
        SpriteSheet ss = SpriteLoader.GetSpriteLoader().GetSpriteSheet(28672);
		
        // Splits the value into hundreds, tens and ones. For example, 305 gives first 3, second 0
        // and temp 5, while 45 gives 0, 4 and 5.
        first = (int)(_value / 100);
        second = (int)((_value - (first * 100)) / 10);
        temp = _value - (first * 100) - (second * 10);

        // Show "0" unless it is the front and = 0;
        if (first == 0)
        {
            first = 10;
        }
        ss.ChangeSpriteTo(digits[0], first);
        // Show "0" unless it is the front and = 0;
        if (second == 0 && _value < 99)
        {
            second = 10;
        }
        ss.ChangeSpriteTo(digits[1], second);
        ss.ChangeSpriteTo(digits[2], temp);
    }

}
