/*
 * Shows effects in a portrait panel, one row per effect type, with the sprite on the left and its
 * text to the right. The manager is built with Affects.None and verbose mode on. A new type is
 * stored and, if the portrait exists, gets a row, after which every row is laid out again. A type
 * is dropped only once its count is at or below zero. Layout needs effectSprites and
 * effectDescriptions filled in step, so that index i is the same effect in both.
 */
using UnityEngine;

public class BoonEffectManager : EffectManager
{
    public BoonEffectManager() : base(Affects.None)
    {
        verboseMode = true;
    }

    public bool Visible { get { return portrait.Visible; } set { portrait.Visible = value; } }
    public int Count { get { return effects.Count; } }

    public override void AddEffectInstance(System.Type _effectType, AppliedEffect _effect)
    {
        // A type that is already present is ignored: the stored instance keeps its state and the
        // new one is discarded without being combined.
        if (effects.ContainsKey(_effectType))
        {
        }
        else
        {
            effects.Add(_effectType, _effect);
            if (portrait != null) { AddSprite(_effect); }
        }
    }

    public override void RemoveEffect(System.Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effectToRemove = (AppliedEffect)effects[_effectType];
            // An effect whose count is still above zero stays registered and on screen.
            if (effectToRemove.EffectCount <= 0)
            {

                effects.Remove(_effectType);
                if (portrait != null && effectToRemove.Visible)
                {
                    effectSprites.Remove(effectToRemove.GetSprite(verboseMode));
                    effectToRemove.GetSprite(verboseMode).Destroy();

                    if (verboseMode) { effectDescriptions.Remove(effectToRemove.GetShortDescription()); effectToRemove.GetShortDescription().Destroy(); }

                    RepositionSprites();
                }
                effectToRemove = null;
            }
        }
    }

    //Enemy Effect Manager has a different method of replacing a sprite
    protected override void RepositionSpriteVerbose(int _spriteNumber)
    {
        //Effect variables
        SpriteBase tempEffect = effectSprites[_spriteNumber];
        TextMeshBase tempDescription = effectDescriptions[_spriteNumber];


        //General variables
        float height = 0; //Keeps track of the total height of all rows.

        //Start at the top and work down - update the portrait
        for (int i = 0; i < effectSprites.Count; i++)
        {
            // Each row is as tall as the taller of its sprite and its text. For example, a sprite
            // of 0.667 and text of 1.2 add 1.2 to the total.
            if (effectSprites[i].Height > effectDescriptions[i].Height)
            {
                height = height + effectSprites[i].Height;
            }
            else
            {
                height = height + effectDescriptions[i].Height;
            }
        }

        // Shifting y by the old height minus the new one keeps the panel's top edge fixed. Growing
        // from 2.0 to 2.7 lowers y by 0.7.
        portrait.transform.localPosition = new Vector3(portrait.transform.localPosition.x, portrait.transform.localPosition.y + portrait.Height - height, portrait.transform.localPosition.z);
        portrait.Height = height;

        //Update positions for all sprites - start from the top and work down - update spriteContainer
        Vector3 updatedPosition;

        //Set Default Positions
        updatedPosition = new Vector3();
        updatedPosition.x = 0.05f;
        updatedPosition.y = portrait.Height - (tempEffect.Height + 0.05f);
        updatedPosition.z = -0.5f;

        float maxHeight = 0.0f;

        // Each row is placed from the previous row's position, so rows must be laid out from index
        // 0 upward.
        if (_spriteNumber > 0)
        {
            //Place below the previous sprite.
            if (effectSprites[_spriteNumber - 1].Height > effectDescriptions[_spriteNumber - 1].Height)
            {
                maxHeight = effectSprites[_spriteNumber - 1].Height;

                updatedPosition.y = effectSprites[_spriteNumber - 1].transform.localPosition.y - (tempEffect.Height + 0.05f);
            }
            else
            {
                maxHeight = effectDescriptions[_spriteNumber - 1].Height - 0.5f;

                // With maxHeight set to the text height minus 0.5, this works out to the previous
                // row's top, minus its text height, minus (this sprite height + 0.05), which puts
                // the row below the taller text.
                updatedPosition.y = effectSprites[_spriteNumber - 1].transform.localPosition.y + effectSprites[_spriteNumber - 1].Height - (tempEffect.Height + 0.05f) - maxHeight - 0.5f;
            }
        }

        tempEffect.transform.localPosition = updatedPosition;

        updatedPosition += new Vector3(tempEffect.Width + 0.06f, tempEffect.Height - 0.08f, 0);

        tempDescription.transform.localPosition = updatedPosition;
    }

    protected override void AddSprite(AppliedEffect _effect)
    {
        if (_effect.Visible == false) { return; }

        //Grab the sprite
        SpriteBase tempEffect = _effect.GetSprite(verboseMode);
        portrait.AddChild(tempEffect);
        effectSprites.Add(tempEffect);
        TextMeshBase tempDescription = _effect.GetShortDescription();

        // The row shows the short description when one is set, otherwise the long one. Boons that
        // set only Description therefore show that text.
        if (_effect.ShortDescription != string.Empty)
        {
            tempDescription.Text = _effect.GetShortDescription().Text;
        }
        else
        {
            tempDescription.Text = _effect.Description;
        }

        tempDescription.Width = 9;
        portrait.AddChild(tempDescription);
        effectDescriptions.Add(tempDescription);

        // Every row is laid out again because the new row changes the total height and so moves
        // the panel.
        for (int i = 0; i < effectSprites.Count; i++)
        {
            RepositionSpriteVerbose(i);
        }
    }
}
