/*
 * Base component for a tree of sized objects: each node records a width, height, parent and child
 * list, mirrors the tree in Unity's transform hierarchy, and pushes visibility changes down to its
 * children. Positions set through Position and LocalPosition are snapped to a 1/30 grid by
 * NormalisePixels. AddChild links a child through the child's SetParent, which refuses a parent
 * that is among the child's own direct children. CalcExtents grows an unfixed container to enclose
 * its children, Thickness reports the deepest child depth, and Destroy tears down the children
 * first, then unlinks the node from its parent and destroys the Unity object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
 
public class DDGameObject : MonoBehaviour
{
    protected float width;              //normal page dims
    protected float height;
    private bool fixedExtents;
    private List<DDGameObject> children;
    private DDGameObject parent;
    private bool visible;

    protected DDGameObject()
    {
    }

    public DDGameObject Parent
    {
        get
        {
            return parent;
        }
    }

    public virtual bool Visible
    {
        get { return visible; }
        set { SetVisibility(value); }
    }

    public virtual float Width
    {
        get { return width; }
        set { width = value; }
    }

    public virtual float Height
    {
        get { return height; }
        set { height = value; }
    }

    public virtual Vector3 Position
    {
        get { return transform.position; }
        set { transform.position = NormalisePixels(value); }
    }

    public virtual Vector3 LocalPosition
    {
        get { return transform.localPosition; }
        set { transform.localPosition = NormalisePixels(value); }
    }

    public virtual float Thickness
    {
        get { return CalcThickness(); }
    }

    public bool FixedExtents
    {
        get { return fixedExtents; }
        set { fixedExtents = value; }
    }

    /// <summary>
    /// Returns a fresh empty list when no child has been added, so callers never get null, but
    /// adding to that list attaches nothing.
    /// </summary>
    public List<DDGameObject> GetChildren
    {
        get
        {
            if (children != null)
            {
                return children;
            }
            else
            {
                return new List<DDGameObject>();
            }
        }
    }

    /// <summary>
    /// AddComponent runs Awake, whose SetupDDGameObject zeroes the size, so width and height must
    /// be assigned after it, as here.
    /// </summary>
    public static DDGameObject CreateNew(float _width, float _height)
    {
        GameObject go = new GameObject();
        DDGameObject DDGO = (DDGameObject)go.AddComponent(typeof(DDGameObject));

        DDGO.Width = _width;
        DDGO.Height = _height;

        return DDGO;
    }

    public virtual void Awake()
    {
        SetupDDGameObject();
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    protected Vector3 NormalisePixels(Vector3 value)
    {
        // x and y are floored to multiples of 1/30, rounding negative values further down; for
        // example y = 0.05 gives 1.5 steps, floored to 1, so 1/30. x is then nudged up by 0.01 and
        // truncated to hundredths by the int cast, and z passes through unchanged.
        float pixWidth = (1f / 30f);

        float px = Mathf.Floor(value.x / pixWidth);
        px *= pixWidth;
        px = (int)((px + 0.01f) * 100) / 100f;

        float py = Mathf.Floor(value.y / pixWidth);
        py *= pixWidth;

        return new Vector3(px, py, value.z);
    }

    /// <summary>
    /// Runs from Awake and goes through the virtual Width and Height setters, so overrides in
    /// subclasses are applied during setup too.
    /// </summary>
    protected virtual void SetupDDGameObject()
    {
        Width = 0;
        Height = 0;
        fixedExtents = false;
        parent = null;
        visible = true;
    }

    /// <summary>
    /// Returns false and touches nothing when the state is unchanged. Otherwise each child's
    /// Visible setter recurses, so the whole subtree follows, except branches that are already in
    /// the target state, which stop there.
    /// </summary>
    private bool SetVisibility(bool _visible)
    {
        if (visible != _visible)
        {
            visible = _visible;
            if (renderer != null)
            {
                renderer.enabled = visible;
            }
            if (children != null)
            {
                foreach (DDGameObject child in children)
                {
                    child.Visible = visible;
                }
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Parent and transform are assigned before the loop check, so a refused parent leaves the
    /// object with no parent at all. The check looks only at direct children.
    /// </summary>
    protected bool SetParent(DDGameObject _parent)
    {
        parent = _parent;
        if (parent != null)
        {
            transform.parent = _parent.transform;
        }
        else
        {
            transform.parent = null;
        }

        if (children != null && children.Contains(_parent))
        {
            //avoid circular references!
            parent = null;
            transform.parent = null;
            return false;
        }
        else
        {
            return true;
        }
    }
    
    public virtual bool AddChild(DDGameObject _child)
    {
        if (_child.SetParent(this))
        {
            if (children == null)
            {
                children = new List<DDGameObject>();
            }

            children.Add(_child);
            // The new child takes this container's visibility, and SetVisibility carries it on
            // into the child's own subtree.
            _child.Visible = Visible;

            return true;
        }
        else
        {
            return false;
        }
    }

    public virtual bool RemoveChild(DDGameObject _child)
    {
        if (children == null)
        {
            return false;
        }

        if (children.Contains(_child))
        {
            children.Remove(_child);
            // SetParent(null) detaches the child's transform, moving it to the scene root.
            _child.SetParent(null);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sizes only grow, never shrink. For example, a child at local x 2 with width 3 makes an
    /// unfixed container at least 5 wide. The recursive call runs first, so each child's Width is
    /// already updated when it is measured.
    /// </summary>
    public virtual void CalcExtents(bool _recursive)
    {
        if (children == null)
        {
            return;
        }

        foreach (DDGameObject child in children)
        {
            //recursive
            if (_recursive)
            {
                child.CalcExtents(_recursive);
            }

            if (!fixedExtents)
            {
                //keep container size to the minimum required to fit all control
                //inside it, this prevents scrolling to a blank area
                if (Width < child.transform.localPosition.x + child.Width)
                {
                    Width = child.transform.localPosition.x + child.Width;
                }

                if (Height < child.transform.localPosition.y + child.Height)
                {
                    Height = child.transform.localPosition.y + child.Height;
                }
            }
        }
    }

    /// <summary>
    /// Recursive: each child's Thickness plus the distance it sits at negative local z, maximised
    /// over the children; a child of thickness 1 at z -2 gives 3. With no children the result is 0,
    /// and the node's own geometry is not counted.
    /// </summary>
    private float CalcThickness()   
    {
        //Bisides themselves having thickness, they all must fit within
        //this container
        //Find the largest child
        float t = 0;

        if (children != null) //handle empty children array.
        {
            float t2;

            foreach (DDGameObject child in children)
            {
                t2 = child.Thickness;
                if (child.transform.localPosition.z < 0)
                {
                    t2 -= child.transform.localPosition.z;
                }
                if (t2 > t) t = t2;
            }
        }

        return t;
    }

    public virtual void Destroy()
    {
        if (children != null)
        {
            foreach (DDGameObject child in children)
            {
                // Clearing the child's parent first keeps the child's Destroy from calling
                // RemoveChild on this list while it is being enumerated, which would throw.
                child.SetParent(null);
                child.Destroy();
            }
            children.Clear();
            children = null;
        }

        if (parent != null)
        {
            parent.RemoveChild(this);
        }

        GameObject.Destroy(gameObject);
    }
}
