/*
 * Owns every effect on one entity. Effects are keyed by their runtime Type, so at most one
 * instance per type is stored. Visible effects are mirrored as sprites on an optional portrait,
 * with short-description texts added in verbose mode. Adding reuses a stored instance through
 * Apply or CombineEffect, or creates and registers one through reflection. Removing calls Remove
 * or SplitEffect, and drops the entry and its display elements only once EffectCount reaches zero.
 * Layout positions come from the order of the sprite list, so a portrait must be set before
 * sprites are added.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Reflection;

public class EffectManager 
{
    /// <summary>
    /// Maps Type to AppliedEffect, holding one instance per effect class.
    /// </summary>
    protected Hashtable effects;
    protected DDGameObject portrait;
    /// <summary>
    /// In verbose mode this list runs parallel to effectDescriptions: index i in both lists belongs
    /// to the same effect.
    /// </summary>
    protected List<SpriteBase> effectSprites;
    protected List<TextMeshBase> effectDescriptions;
    /// <summary>
    /// False tiles icons in rows; true lists an icon with its short text, one row per effect.
    /// </summary>
    protected bool verboseMode;
    protected float spriteBorder;
    /// <summary>
    /// Flag set that effects test with bitwise AND to choose player or enemy behaviour.
    /// </summary>
    protected Affects affectedEntity;

    public EffectManager(Affects _affectedEntity)
    {
        effects = new Hashtable();
        effectSprites = new List<SpriteBase>();
        effectDescriptions = new List<TextMeshBase>();
        verboseMode = false;
        affectedEntity = _affectedEntity;
    }

    public DDGameObject Portrait
    {
        get
        {
            return portrait;
        }
    }

    public bool VerboseDescriptions
    {
        get
        {
            return verboseMode;
        }
    }

    public int Count
    {
        get
        {
            return effects.Count;
        }
    }

    public Affects AffectedEntity
    {
        get
        {
            return affectedEntity;
        }
    }

    /// <summary>
    /// Sprites for existing effects are added here because AddEffect only creates sprites while a
    /// portrait is set. The verbose flag is stored first because AddSprite reads it.
    /// </summary>
    public void SetPortrait(DDGameObject _portrait, bool _verboseDescriptions)
    {
        portrait = _portrait;
        verboseMode = _verboseDescriptions;
        if (effects.Count > 0)
        {
            foreach (Type effectType in effects.Keys)
            {
                AddSprite(((AppliedEffect)effects[effectType]));
            }
        }
    }

    /// <summary>
    /// Detaches each visible effect's sprite, plus its text in verbose mode, then calls
    /// ClearElements on it. The sprite list is emptied even when no portrait was set.
    /// </summary>
    public void ClearPortrait()
    {
        if (portrait != null)
        {
            foreach (AppliedEffect effect in effects.Values)
            {
                if (effect.Visible)
                {
                    SpriteBase sprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(sprite);
                    portrait.RemoveChild(sprite);
                    if (verboseMode)
                    {
						TextMeshBase text = effect.GetShortDescription();
                        effectDescriptions.Remove(text);
                        portrait.RemoveChild(text);
                    }
                    effect.ClearElements();
                }
            }
            portrait = null;
        }
        effectSprites.Clear();
    }

    /// <summary>
    /// Stacks by calling Apply on the stored instance, or builds a new instance through its public
    /// constructor that takes an EffectManager. If the type lacks that constructor, GetConstructor
    /// returns null and the Invoke call fails.
    /// </summary>
    public virtual void AddEffect(Type _effectType)
    {
        AppliedEffect effect;
        if (effects.ContainsKey(_effectType))
        {
            effect = (AppliedEffect)effects[_effectType];
            effect.Apply();
        }
        else
        {
            ConstructorInfo effectCtor = 
                _effectType.GetConstructor(new Type[] { typeof(EffectManager) });
            effect = (AppliedEffect)effectCtor.Invoke(new object[] { this });
            // Apply runs before registration, so during the first Apply, CheckEffect and
            // GetEffectInstance do not yet find this effect.
            effect.Apply();
            effects.Add(_effectType, effect);
            if (portrait != null && effect.Visible)
            {
                AddSprite(effect);
            }

            // The codex event fires only on first creation, only while a player exists, only for
            // managers whose flags include Player, and only for effects with ShowCodex set. The
            // event is keyed by the type's string name.
            if (GameManager.player != null &&
                (AffectedEntity & Affects.Player) > 0 &&
                effect.ShowCodex)
            {
                EventManager.AddEvent(new CodexAddEffectPlayerEntryEvent(_effectType.ToString()));
            }
        }
    }

    /// <summary>
    /// If the type is present, the stored instance absorbs the argument through CombineEffect and
    /// the argument is not kept; otherwise the argument becomes the stored instance. In this path
    /// registration comes before Apply, and no codex event is raised.
    /// </summary>
    public virtual void AddEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effect = GetEffectInstance(_effectType);
            effect.CombineEffect(_effect);
        }
        else
        {
            effects.Add(_effectType, _effect);
            _effect.Apply();
            if (portrait != null && _effect.Visible)
            {
                AddSprite(_effect);
            }
        }
    }

    /// <summary>
    /// Calls the effect's Remove, then drops the entry and its portrait elements only when
    /// EffectCount is zero or below. Absent types are ignored.
    /// </summary>
    public virtual void RemoveEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effect = (AppliedEffect)effects[_effectType];
            effect.Remove();
            if (effect.EffectCount <= 0)
            {
                effects.Remove(_effectType);
                // After the sprite is removed from the list, the layout is recomputed by index so
                // later sprites move up into the freed slot.
                if (portrait != null && effect.Visible)
                {
                    SpriteBase sprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(sprite);
                    portrait.RemoveChild(sprite);
                    if (verboseMode)
                    {                        
						TextMeshBase text = effect.GetShortDescription();
                        effectDescriptions.Remove(text);
                        portrait.RemoveChild(text);
                    }
                    // Move the effect sprites ...
                    RepositionSprites();
                }
                effect.ClearElements();
                effect = null;
            }
        }
    }

    /// <summary>
    /// Mirrors AddEffectInstance: the stored instance subtracts the argument through SplitEffect,
    /// then the same zero-count teardown as RemoveEffect follows.
    /// </summary>
    public virtual void RemoveEffectInstance(Type _effectType, AppliedEffect _effect)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effect = (AppliedEffect)effects[_effectType];
            effect.SplitEffect(_effect);
            if (effect.EffectCount <= 0)
            {
                effects.Remove(_effectType);
                if (portrait != null && effect.Visible)
                {
                    SpriteBase sprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(sprite);
                    portrait.RemoveChild(sprite);
                    if (verboseMode)
                    {                        
						TextMeshBase text = effect.GetShortDescription();
                        effectDescriptions.Remove(text);
                        portrait.RemoveChild(text);
                    }
                    // Move the effect sprites ...
                    RepositionSprites();
                }
                effect.ClearElements();
                effect = null;
            }
        }
    }

    public bool CheckEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Keys are copied first because RemoveEffect deletes from the Hashtable, and changing it while
    /// enumerating its keys throws. Each type is then removed repeatedly until CheckEffect reports
    /// it gone, which clears stacks of any depth.
    /// </summary>
    public void ClearEffects()
    {
        List<Type> types = new List<Type>();

        foreach (Type type in effects.Keys)
        {
            types.Add(type);
        }

        foreach (Type type in types)
        {
            while (CheckEffect(type))
            {
                RemoveEffect(type);
            }
        }
    }

    /// <summary>
    /// Returns null for an absent type rather than throwing.
    /// </summary>
    public AppliedEffect GetEffectInstance(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            return (AppliedEffect)effects[_effectType];
        }
        return null;
    }

    /// <summary>
    /// In verbose mode this relies on effectDescriptions having at least as many entries as
    /// effectSprites.
    /// </summary>
    protected void RepositionSprites()
    {
        if (!verboseMode)
        {
            for (int i = 0; i < effectSprites.Count; i++)
            {
                RepositionSpriteNonVerbose(i);
            }
        }
        else
        {
            for (int i = 0; i < effectSprites.Count; i++)
            {
                RepositionSpriteVerbose(i);
            }
        }
    }

    /// <summary>
    /// Tiles icons left to right, then top down, with a 0.05 margin. Example: a portrait width of
    /// 1.0 and an icon width of 0.2 give 1.0/0.25 = 4 icons per row, so index 5 lands in column 1,
    /// row 1, at x = 0.3. The portrait must fit at least one icon plus margin, because the per-row
    /// count is used as a divisor.
    /// </summary>
    protected virtual void RepositionSpriteNonVerbose(int _spriteNumber)
    {
        SpriteBase sprite = effectSprites[_spriteNumber];
        Vector3 pos = new Vector3();

        int numSpritesPerRow = (int)(portrait.Width / (sprite.Width + 0.05f));

        pos.x = 0.05f + (sprite.Width + 0.05F) * (_spriteNumber % numSpritesPerRow);
        pos.y = 0.05f + (sprite.Height + 0.05F) * (_spriteNumber / numSpritesPerRow);
        pos.z = -0.5f;
        sprite.transform.localPosition = pos;
    }

    /// <summary>
    /// Places one row per effect, counting down from the portrait's top: index 0 sits at height
    /// minus (icon height + 0.05). The text is then offset from the icon by icon width + 0.02 on x
    /// and icon height - 0.1 on y.
    /// </summary>
    protected virtual void RepositionSpriteVerbose(int _spriteNumber)
    {
        SpriteBase sprite = effectSprites[_spriteNumber];
        TextMeshBase text = effectDescriptions[_spriteNumber];
        Vector3 pos = new Vector3();
        pos.x = 0.05f;
        pos.y = portrait.Height - (sprite.Height + 0.05F) * (_spriteNumber + 1);
        pos.z = -0.5f;
        sprite.transform.localPosition = pos;
        pos += new Vector3(sprite.Width + 0.02f, sprite.Height - 0.1f, 0);
        text.transform.localPosition = pos;
        text.NormalisePosition();
    }

    /// <summary>
    /// Invisible effects are skipped, so effectSprites holds visible effects only; the new sprite
    /// is appended and only its slot is positioned.
    /// </summary>
    protected virtual void AddSprite(AppliedEffect _effect)
    {
        if (!_effect.Visible)
            return;

        SpriteBase sprite = _effect.GetSprite(verboseMode);
        portrait.AddChild(sprite);
        effectSprites.Add(sprite);

        if (!verboseMode)
        {
            RepositionSpriteNonVerbose(effectSprites.Count - 1);
        }
        else
        {
            TextMeshBase text = _effect.GetShortDescription();
            // Prepends a fixed prefix to the text's current content before attaching it.
            text.Text = "!#0.24,0.12,0#!" + text.Text;
            portrait.AddChild(text);
            effectDescriptions.Add(text);
            RepositionSpriteVerbose(effectSprites.Count - 1);
        }
    }

    /// <summary>
    /// Returns a fresh list, so callers can add or remove effects while walking it without
    /// disturbing the Hashtable.
    /// </summary>
    public List<Type> GetEffectTypeList()
    {
        List<Type> theList = new List<Type>();
        foreach (Type type in effects.Keys)
        {
            theList.Add(type);
        }
        return theList;
    }

    public List<AppliedEffect> GetEffectInstanceList()
    {
        List<AppliedEffect> theList = new List<AppliedEffect>();
        foreach (AppliedEffect effect in effects.Values)
        {
            theList.Add(effect);
        }
        return theList;
    }
    
    /// <summary>
    /// The type must be present: a missing key yields null from the Hashtable, and reading
    /// ShowCodex then throws NullReferenceException.
    /// </summary>
    public bool ShowCodex(Type _effectType)
    {
        return ((AppliedEffect)effects[_effectType]).ShowCodex;
    }
}
