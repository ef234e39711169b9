/*
 * Draws a bar from three stacked blank sprites: a full-width background, a bar sized to the
 * current value, and a front bar sized to the preview value. It also has an optional label and
 * tick markers. Setting MaxValue, CurrentValue or PreviewValue stores the value and calls
 * UpdateBar, which recomputes the bar widths, the automatic text and the markers from the three
 * values. StatBarSpriteDisplay overrides UpdateBar for bars built from supplied sprites.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hitpoint bar display class
/// </summary>
public class StatBarDisplay : DDGameObject
{
    protected int maxValue;
    protected int currentValue;
    protected int previewValue;

    protected SpriteBase backgroundBar;
    protected SpriteBase previewBar;
    protected SpriteBase statusBar;

    protected List<SpriteBase> markers;

    protected TextMeshBase labelText;

    protected bool autoUpdateText;

    protected bool showMarkers;

    #region Getters and Setters

    public int MaxValue
    {
        get { return maxValue; }
        set { this.maxValue = value; UpdateBar(); }
    }
    public int CurrentValue
    {
        get { return currentValue; }
        // Assigning CurrentValue also overwrites the preview. For example, setting PreviewValue to
        // 50 and then CurrentValue to 80 leaves the preview at 80, so a preview must be set after
        // the current value.
        set { this.currentValue = value; previewValue = currentValue; UpdateBar(); }
    }
    public int PreviewValue
    {
        get { return previewValue; }
        set { this.previewValue = value; UpdateBar(); }
    }

    public virtual string Text 
    { 
        get { return labelText.Text; } 
        set { labelText.Text = value; }
    }
    public virtual Color TextColor 
    { 
        get { return labelText.DefaultColor; } 
        set { labelText.DefaultColor = value;}
    }
    public virtual Color BackgroundColor
    {
        get { return backgroundBar.renderer.material.color; }
        set { backgroundBar.SetColor(value); }
    }
    public virtual Color CurrentColor 
    {
        // CurrentColor colours previewBar, the front bar whose width comes from the preview value.
        // PreviewColor colours statusBar, whose width comes from the current value.
        get { return previewBar.renderer.material.color; }
        set { previewBar.SetColor(value); }
    }
    public virtual Color PreviewColor
    {
        get { return statusBar.renderer.material.color; }
        set { statusBar.SetColor(value); }
    }


    public bool AutoUpdateText
    {
        set { autoUpdateText = value; }
        get { return autoUpdateText; }
    }

    #endregion

    #region Constructors

    protected StatBarDisplay() { }

    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, bool _autoUpdateText, bool _showMarkers)
    {

        // Add StatBarDisplay Component, set to variable.
        GameObject obj = new GameObject();
        StatBarDisplay script = (StatBarDisplay)obj.AddComponent(typeof(StatBarDisplay));

        //Size may need to be tweaked, but for now, based on given size param.
        script.Width = _width;
        script.Height = _height;
        // These fields are written directly, not through the properties, so UpdateBar does not run
        // here. All three bars start at full Width until a value is set or UpdateBar is called.
        script.currentValue = _currentValue;
        script.previewValue = _currentValue;
        script.maxValue = _maxValue;
        script.autoUpdateText = _autoUpdateText;
        script.showMarkers = _showMarkers;
        
        // Create the visual components
        script.backgroundBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        script.AddChild(script.backgroundBar);
        script.backgroundBar.Width = script.Width;
        script.backgroundBar.Height = script.Height;
        script.backgroundBar.transform.localPosition = new Vector3(0, 0, 0);
        script.backgroundBar.SetColor(_backgroundColor);

        script.statusBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        script.AddChild(script.statusBar);
        script.statusBar.Width = script.Width;
        script.statusBar.Height = script.Height;
        // statusBar sits at z -0.5, between the background at 0 and previewBar at -1. UpdateBar
        // never makes previewBar wider than statusBar, so the strip between the two widths shows
        // the statusBar colour.
        script.statusBar.transform.localPosition = new Vector3(0, 0, -0.5f);
        script.statusBar.SetColor(_revealColor);

        script.previewBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        script.AddChild(script.previewBar);
        script.previewBar.Width = script.Width;
        script.previewBar.Height = script.Height;
        script.previewBar.transform.localPosition = new Vector3(0, 0, -1);
        script.previewBar.SetColor(_topColor);

        script.markers = new List<SpriteBase>();

        script.labelText = TextMeshBase.CreateNew();
		script.AddChild(script.labelText);
        // The label is set to "1" so that labelText.Height is measured from real text when the
        // label is placed above the bar. It is then cleared.
        script.labelText.Text = "1";
        script.labelText.transform.localPosition = new Vector3(.2f, (script.Height / 2) + (script.labelText.Height / 2), -1.25f);

        script.labelText.Text = string.Empty;
        script.TextColor = Color.white;
        return script;
    }

    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, Color _textColor, bool _autoUpdateText, bool _showMarkers)
    {

        StatBarDisplay script = StatBarDisplay.CreateNew(_maxValue, _currentValue, _width, _height, _backgroundColor, _revealColor, _topColor, _autoUpdateText, _showMarkers);
        script.TextColor = _textColor;
		return script;
    }

    #endregion
	
	
    /// <summary>
    /// Updates the attributeBar with the corresponding attribute
    /// </summary>
    public virtual void UpdateBar()
    {
        //percent values are between 0-1
        float percent = 1;
        if (maxValue != 0)
        {
            // For example, max 100, current 80 and preview 50 give percent 0.8 and percentPreview
            // 0.5. A max of 0 leaves both values at 1.
            percent = (float)currentValue / (float)maxValue;    
        }
        float percentPreview = percent;
        // A preview above the current value is ignored, so the front bar matches the current
        // width.
        if (previewValue < currentValue)
        {
            if (maxValue != 0)
            {
                percentPreview = (float)previewValue / (float)maxValue; 
            }
        }
        
        // Only values above 1 are clamped, so a value over max draws as a full bar.
        if (percent > 1)
        {
            percent = 1;
        }
        if (percentPreview > 1)
        {
            percentPreview = 1;
        }
        statusBar.Width = Width * (percent);
        previewBar.Width = Width * (percentPreview);

        if (autoUpdateText)
        {
            Text = currentValue.ToString() + "/" + maxValue.ToString();
        }
        //Show the markers
        if (previewValue != currentValue && showMarkers)
        {
            // previewDiff is how far the preview has dropped. It grows one unit at a time until
            // one step spans at least minimumSize. For example, Width 3, max 100 and a drop of 1
            // give 0.03, so the step becomes 2, which spans 0.06.
            int previewDiff = currentValue - previewValue;
			if( currentValue > previewValue )
            {
                float minimumSize = 1f/30f; //minimum pixel size with a 900 width use 2/60

                float sizeCheck = Width * ((float)previewDiff / (float)maxValue);

                while (sizeCheck < minimumSize)
                {
                    previewDiff++;
                    sizeCheck = Width * ((float)previewDiff / (float)maxValue);
                }
                int tempPreview = currentValue;
                float percentageCheck = 0;
				int markerNum = 0;
				// Markers are placed every previewDiff units down from the current value toward 0.
				// Sprites are only ever added, never destroyed; leftover markers from an
				// earlier call are hidden.
				while( tempPreview > 0 )
                {
                    if (markers.Count <= markerNum)
                    {
                        // New marker sprites are made only when the pool is too short. Each gets
                        // yellow and the minimum width, and later calls only move it and show it.
                        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                        AddChild(sprite);
                        sprite.Width = minimumSize;
                        sprite.Height = 0.2f;
                        sprite.SetColor(Color.yellow);
                        markers.Add(sprite);
                    }
                    percentageCheck = (float)tempPreview / (float)maxValue;
                    markers[markerNum].Visible = true;
                    // For example, current 80 with a step of 30 puts markers at 80, 50 and 20 out
                    // of max, scaled by Width. At z -1.1 they sit in front of previewBar.
                    markers[markerNum].LocalPosition = new Vector3(Width * (percentageCheck), 0, -1.1f);
					markerNum++;
					tempPreview -= previewDiff;
                    
                }
                // Hides pool entries left over from an earlier call that placed more markers.
                for (int i = markerNum; i < markers.Count; i++)
                {
                    markers[i].Visible = false;
                }
            }
            else//hide all of the markers
            {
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
