/*
 * A variant of the stat bar that uses supplied sprites for the background, reveal and top bars. An
 * optional filler sprite covers the part to the right of the filled bars. UpdateBar follows the
 * base calculation but sets bar widths as fractions from 0 to 1, and moves the filler to start
 * where the wider bar ends. The label gets four offset copies behind it that act as an outline,
 * and the Text override keeps them in step. Markers take a settable colour and offset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hitpoint bar display class
/// </summary>
public class StatBarSpriteDisplay : StatBarDisplay
{

    protected SpriteBase fillerBar;
    /// <summary>
    /// This offset is added to every marker position in UpdateBar. CreateNew starts it at zero.
    /// </summary>
    protected Vector3 markerOffset;

    protected TextMeshBase shadowText1;
    protected TextMeshBase shadowText2;
    protected TextMeshBase shadowText3;
    protected TextMeshBase shadowText4;

    /// <summary>
    /// The colour is read only when a marker sprite is first created, so changing MarkerColor later
    /// affects only markers created after that.
    /// </summary>
    protected Color markerColor;
    protected int shinyStyle;
    protected string currentAmount;
    protected string maxAmount;

	#region Getters and Setters
	
	
	/// <summary>
	/// These overrides give only getters; the colour setters are inherited from StatBarDisplay.
	/// </summary>
	public override Color BackgroundColor
	{
	    get { return backgroundBar.renderer.material.color;  }
	}
	public override Color CurrentColor 
	{
	    get { return previewBar.renderer.material.color;  }
	}
	public override Color PreviewColor
	{
	    get { return statusBar.renderer.material.color;  }
	}
    public Color MarkerColor
    {
        get { return markerColor; }
        set { markerColor = value; }
    }


    public Vector3 MarkerOffset
    {
        get { return markerOffset; }
        set { markerOffset = value; }
    }

    public int ShinyStyle
    {
        get { return shinyStyle; }
        set { shinyStyle = value; }
    }

    /// <summary>
    /// The setter copies the text to all four outline labels as well, so those labels must exist
    /// before it is used.
    /// </summary>
    public override string Text
    {
        get
        {
            return base.Text;
        }
        set
        {
            base.Text = value;
            shadowText1.Text = value;
            shadowText2.Text = value;
            shadowText3.Text = value;
            shadowText4.Text = value;
        }
    }

    /// <summary>
    /// This property is write-only and colours all four outline labels. CreateNew sets them to
    /// black at 0.7 alpha.
    /// </summary>
    public virtual Color TextOutlineColor
    {
        set 
        {
            shadowText1.DefaultColor = value;
            shadowText2.DefaultColor = value;
            shadowText3.DefaultColor = value;
            shadowText4.DefaultColor = value;
        }
    }
	#endregion
	#region Constructors
	
	protected StatBarSpriteDisplay() { }
	
    public static StatBarSpriteDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, SpriteBase _backgroundSprite, SpriteBase _revealSprite, SpriteBase _topSprite, SpriteBase _fillerSprite, bool _autoUpdateText, bool _showMarkers)
    {

        // Add StatBarSpriteDisplay Component, set to variable.
        GameObject obj = new GameObject();
        StatBarSpriteDisplay script = (StatBarSpriteDisplay)obj.AddComponent(typeof(StatBarSpriteDisplay));

        //Size may need to be tweaked, but for now, based on given size param.
        script.Width = _width;
        script.Height = _height;
        // These fields are set directly, so UpdateBar does not run here. The supplied sprites keep
        // their own widths until a value changes.
        script.currentValue = _currentValue;
        script.previewValue = _currentValue;
        script.maxValue = _maxValue;
        script.autoUpdateText = _autoUpdateText;
        script.showMarkers = _showMarkers;

        script.markerOffset = new Vector3(0, 0, 0);
        
        // Create the visual components
        script.backgroundBar = _backgroundSprite;
        script.AddChild(script.backgroundBar);
        script.backgroundBar.transform.localPosition = new Vector3(0, 0, 0);
        script.backgroundBar.SetTextureAnchor(true, true);

        script.statusBar = _revealSprite;
        script.AddChild(script.statusBar);
        // The z layers are: background 0, reveal -0.15, top -0.25, markers -0.55, filler -0.75 and
        // label -1.5.
        script.statusBar.transform.localPosition = new Vector3(0, 0, -0.15f);
        script.statusBar.SetTextureAnchor(true, true);

        script.previewBar = _topSprite;
        script.AddChild(script.previewBar);
        script.previewBar.transform.localPosition = new Vector3(0, 0, -0.25f);
        script.previewBar.SetTextureAnchor(true, true);

        script.fillerBar = _fillerSprite;
        
        // The filler is optional. UpdateBar also skips it when it is null.
        if (_fillerSprite != null)
        {
            script.AddChild(script.fillerBar);
            script.fillerBar.transform.localPosition = new Vector3(0, 0, -0.75f);
            script.fillerBar.SetTextureAnchor(true, true);
        }

        script.markers = new List<SpriteBase>();

        script.labelText = TextMeshBase.CreateNew();
        script.AddChild(script.labelText);
        script.labelText.Text = "1";
        // The label is placed above the supplied top sprite using that sprite's height, not this
        // object's Height.
        script.labelText.transform.localPosition = new Vector3(.2f, (script.previewBar.Height / 2) + (script.labelText.Height / 2), -1.5f);

        // This writes to labelText directly instead of through Text, because the Text override
        // writes to shadowText1 to 4, which are still null at this point.
        script.labelText.Text = string.Empty;
        script.TextColor = Color.white;

        script.shadowText1 = TextMeshBase.CreateNew();
        script.AddChild(script.shadowText1);
        // Four copies are offset by 1/30 diagonally in each direction and sit 0.1 further back in
        // z than the label. Their world positions are copied from the label.
        script.shadowText1.transform.position = script.labelText.transform.position + new Vector3(-1 / 30.0f, -1 / 30.0f, 0.1f);

        script.shadowText2 = TextMeshBase.CreateNew();
        script.AddChild(script.shadowText2);
        script.shadowText2.transform.position = script.labelText.transform.position + new Vector3(1 / 30.0f, -1 / 30.0f, 0.1f);

        script.shadowText3 = TextMeshBase.CreateNew();
        script.AddChild(script.shadowText3);
        script.shadowText3.transform.position = script.labelText.transform.position + new Vector3(-1 / 30.0f, 1 / 30.0f, 0.1f);

         script.shadowText4 = TextMeshBase.CreateNew();
         script.AddChild(script.shadowText4);
         script.shadowText4.transform.position = script.labelText.transform.position + new Vector3(1 / 30.0f, 1 / 30.0f, 0.1f);

         script.TextOutlineColor = new Color(0, 0, 0, 0.7f);

         script.markerColor = Color.yellow;

         return script;
    }

    #endregion

    /// <summary>
    /// Updates the attributeBar with the corresponding attribute
    /// </summary>
    public override void UpdateBar()
    {
        //percent values are between 0-1
        float percent = 1;
        if (maxValue != 0)
        {
            percent = (float)currentValue / (float)maxValue;
        }
        float percentPreview = percent;
        if (previewValue < currentValue)
        {
            if (maxValue != 0)
            {
                percentPreview = (float)previewValue / (float)maxValue;
            }
        }

        if (percent > 1)
        {
            percent = 1;
        }
        if (percentPreview > 1)
        {
            percentPreview = 1;
        }
        // These widths are fractions, unlike the base class which multiplies by Width; the
        // background keeps its full width.
        statusBar.Width = percent;
        previewBar.Width = percentPreview;
        backgroundBar.Width = 1;

        if (fillerBar != null)
        {
            // The filler starts where the wider bar ends. For example, percent 0.8 and preview 0.5
            // give fillSize 0.8, so the filler has width 0.2 and is placed at x = 0.8 × Width.
            float fillSize = Mathf.Max(percent, percentPreview);
            fillerBar.Width = 1 - fillSize;
            fillerBar.transform.localPosition = new Vector3(Width * (fillSize), 0, -0.75f);
        }

        if (autoUpdateText)
        {
            // This goes through the Text override, so the outline copies get the same
            // "current/max" string.
            Text = currentValue.ToString() + "/" + maxValue.ToString();
        }
        //Show the markers
        if (previewValue != currentValue && showMarkers)
        {
            int previewDiff = currentValue - previewValue;
			if( currentValue > previewValue )
            {
                float minimumSize = 1f/30f; //minimum pixel size with a 900 width use 2/60

                // The step widens the same way as in the base class. For example, Width 2, max 200
                // and a drop of 3 give 0.03, so the step grows to 4, which spans 0.04.
                float sizeCheck = Width * ((float)previewDiff / (float)maxValue);

                while (sizeCheck < minimumSize)
                {
                    previewDiff++;
                    sizeCheck = Width * ((float)previewDiff / (float)maxValue);
                }
                int tempPreview = currentValue;
                float percentageCheck = 0;
				int markerNum = 0;
				// Places markers every previewDiff units from the current value down to just above
				// 0. The pool only grows, and unused entries are hidden afterwards.
				while( tempPreview > 0 )
                {
                    if (markers.Count <= markerNum)
                    {
                        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                        AddChild(sprite);
                        sprite.Width = minimumSize;
                        sprite.Height = 0.2f;
                        sprite.SetColor(markerColor);
                        markers.Add(sprite);
                    }
                    percentageCheck = (float)tempPreview / (float)maxValue;
                    markers[markerNum].Visible = true;
                    // markerOffset shifts every marker. At z -0.55 they sit between the top bar
                    // and the filler.
                    markers[markerNum].LocalPosition = new Vector3(Width * (percentageCheck), 0, -0.55f) + markerOffset;
                    markerNum++;
                    tempPreview -= previewDiff;
                }
                for (int i = markerNum; i < markers.Count; i++)
                {
                    markers[i].Visible = false;
                }
            }
            else//hide all of the markers
            {
                // A preview above the current value hides all markers.
                foreach (SpriteBase marker in markers)
                {
                    marker.Visible = false;
                }
            }
        }
        else
        {
            foreach (SpriteBase marker in markers)
            {
                marker.Visible = false;
            }
        }
    }
}
