using System.Collections.Generic;
using UnityEngine;
 
/// <summary>
/// The children are rendered into a texture shown on a sprite; the children live under stapleParent
/// rather than under this object.
/// </summary>
public class DDGameObjectRTT : DDGameObject
{
    protected RenderTexture myTexture;
    protected SpriteBase mySprite;
    protected DDGameObject stapleParent; //This be "renderObjects"
    protected bool renderedOnce = false;
    protected bool renderEveryFrame = true;

    protected DDGameObjectRTT()
    {
    }

    public bool RenderEveryFrame
    {
        get { return renderEveryFrame; }
        // Setting this clears renderedOnce, so a one-shot container renders once more after any
        // change.
        set { renderEveryFrame = value; renderedOnce = false; }
    }

    public static DDGameObjectRTT CreateNew(float _width, float _height)
    {
        GameObject go = new GameObject(); //Create GO in here so that the Awake can access the sprite
        DDGameObjectRTT DDGO = (DDGameObjectRTT)go.AddComponent(typeof(DDGameObjectRTT));

        DDGO.Width = _width;
        DDGO.Height = _height;

        // -1 means no explicit slot, so the object is added to the render list without an index.
        DDGO.SetupRenderObjects(-1);
        
        return DDGO;
    }
    
    public static DDGameObjectRTT CreateNew(float _width, float _height, int _renderIndex)
    {
        GameObject go = new GameObject(); //Create GO in here so that the Awake can access the sprite
        DDGameObjectRTT DDGO = (DDGameObjectRTT)go.AddComponent(typeof(DDGameObjectRTT));

        DDGO.Width = _width;
        DDGO.Height = _height;

        DDGO.SetupRenderObjects(_renderIndex);
        
        return DDGO;
    }

    public override void Awake()
    {
        // The same setup as the base class, so the sprite and texture do not exist until
        // SetupRenderObjects is called.
        SetupDDGameObject();
    }

    protected virtual void SetupRenderObjects(int _renderIndex)
    {
        //This object is interesting, Has an RTT that DrawManager points a camera at each frame, then draws to the backbuffer
        //stapleParent is to compensate for my bizzare way of dealing with position of Camera : 
        //basically the camera has to sit at the center of the rect it's rendering. the camera then needs to be
        //accounted for in every child.transform.position's (i.e. every render(camera)) method of all 
        //objects that are children of a DDGameObjectRTT. so I thought "fuck this, I'll just make the transform 
        //of this class point at the center of the thing it's rendering, and make all children of the RTT point at a child
        //of the RTT, and do all the camera location magic here, without the children even knowing about it".
        //Sorry if you're reading this having to understand it.

        if (mySprite != null)
        {
            mySprite.Destroy();
            mySprite = null;
            myTexture = null;
        }
        
        // At 30 pixels per unit, e.g. 4 by 2 units gives a 120 by 60 texture. Width and Height
        // must already be set, or the texture has zero size.
        myTexture = new RenderTexture((int)(Width * 30), (int)(Height * 30), 0);
        myTexture.filterMode = FilterMode.Point;

        mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(Width, Height, false);
        mySprite.renderer.material.mainTexture = myTexture;
        mySprite.renderer.material.color = new Color(1, 1, 1, 1);
        
        mySprite.transform.parent = transform;
        mySprite.transform.localPosition = new Vector3(0, 0, 0);
        
        // Reusing stapleParent keeps the children attached when the render objects are rebuilt.
        if (stapleParent == null)
        {
            stapleParent = DDGameObject.CreateNew(Width, Height);
        }
        else
        {
            stapleParent.Width = Width;
            stapleParent.Height = Height;
        }

        //DrawManager : add myself to DrawList so I can be drawn to screen
        if (_renderIndex >= 0)
        {
            RenderManager.AddToRenderList(this, _renderIndex);
        }
        else
        {
            RenderManager.AddToRenderList(this);
        }
    }

    /// <summary>
    /// Moves the children's root away from other content so that only this container's children
    /// fall inside its camera view.
    /// </summary>
    public virtual void ReorderRenderStaplePos(float xOffset)
    {
        stapleParent.transform.position = NormalisePixels(new Vector3(xOffset, -0f, 0));
    }

    //Staples Children are added to here
    public override bool AddChild(DDGameObject _child) 
    {
        return stapleParent.AddChild(_child);
    }

    public override bool RemoveChild(DDGameObject _child)
    {
        return stapleParent.RemoveChild(_child);
    }
 
    public List<DDGameObject> GetChildren
    {
        get
        {
            if (stapleParent != null)
            {
                if (stapleParent.GetChildren != null)
                {
                    return stapleParent.GetChildren;
                }
                else
                {
                    return new List<DDGameObject>();
                }
            }
            else
            {
                return new List<DDGameObject>();
            }
        }
    }
 
    //Staples Children are added to here
    public override void CalcExtents(bool _recursive)
    {
        stapleParent.CalcExtents(_recursive);
    }
    
    public override void Destroy()
    {
        if (stapleParent != null)
        {
            stapleParent.Destroy();
        }
        
        if (myTexture != null)
        {
            Destroy(myTexture);
        }
        
        if (mySprite != null)
        {
            mySprite.Destroy();
        }

        Destroy(gameObject);
    }

    public virtual void Render(Camera _myCamera)
    {
        float pixWidth = (1f / 30f);

        //center camera over objcts's rtt
        _myCamera.orthographic = true;
        _myCamera.orthographicSize = Height / 2;
        _myCamera.aspect = Width / Height;

        //glow test
        _myCamera.backgroundColor = new Color(0,0,0,0);

        // The camera is aimed at the centre of the staple rect, snapped to the pixel grid, then
        // offset by one pixel in x and two in y.
        float rx = stapleParent.transform.position.x + (Width / 2);
        float ry = stapleParent.transform.position.y + (Height / 2);
        
        rx = Mathf.Floor(rx / pixWidth);
        rx *= pixWidth;
        rx += pixWidth;
        
        ry = Mathf.Floor(ry / pixWidth);
        ry *= pixWidth;
        ry += (pixWidth * 2);

        _myCamera.gameObject.transform.position = new Vector3(rx, ry, -10f);

        _myCamera.targetTexture = myTexture;
        
        // The camera is still placed and targeted each call, but when RenderEveryFrame is off it
        // only draws once.
        if (renderEveryFrame || !renderedOnce)
        {
            _myCamera.Render();
            renderedOnce = true;
        }
    }
}
