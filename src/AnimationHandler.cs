/*
 * Turns animation events into on-screen effects. The constructor registers the event types this
 * handler accepts, and each ProcessGameEvent overload builds particle emitters, sprites or text
 * for one of those types, places them, and starts them with the event's delay. Most effects turn a
 * grid cell into a world point the same way: add 0.5 on each axis to reach the cell centre, then
 * add the current grid's transform position. The only state kept between calls is the mouseAnim
 * field. The two spell-load handlers queue an AnimSpellLoadEvent, whose handler swaps that field's
 * animation onto the mouse follower, and the AnimClearMouseEvent handler takes it off again. No
 * other handler keeps a reference to what it creates.
 */
using UnityEngine;

/// <summary>
/// Animation handler.
/// </summary>
public class AnimationHandler : GameEventHandler {
	
	/// <summary>
	/// The animation attached to the mouse follower.
	/// </summary>
	AnimBase mouseAnim;

	/// <summary>
	/// Initializes a new instance of the <see cref="AnimationHandler"/> class.
	/// </summary>
	public AnimationHandler()
		: base(1)
	{
		// Registers the event types this handler answers to. Each of the 44 types listed here has
		// a matching ProcessGameEvent overload further down, so keep the list and the overloads in
		// step when adding or removing an animation.
		typeList.Add(typeof(AnimSliceEvent));
		typeList.Add(typeof(AnimGodAngerEvent));
		typeList.Add(typeof(AnimBossKillEvent));
		typeList.Add(typeof(AnimTrophyHighlightEvent));
		typeList.Add(typeof(AnimIllusionKillEvent));
		typeList.Add(typeof(AnimBlinkEvent));
		typeList.Add(typeof(AnimRetaliateEvent));
		typeList.Add(typeof(AnimTextFadeEvent));
		typeList.Add(typeof(AnimSpellLoadEvent));
		typeList.Add(typeof(AnimClearMouseEvent));
		typeList.Add(typeof(AnimPoisonEvent));
		typeList.Add(typeof(AnimFireballEvent));
		typeList.Add(typeof(AnimKnockBackEvent));
		typeList.Add(typeof(AnimTeleportEvent));
		typeList.Add(typeof(AnimHealEvent));
		typeList.Add(typeof(AnimDodgeEvent));
		typeList.Add(typeof(AnimRetreatEvent));
		typeList.Add(typeof(AnimRevealGlyphEvent));
		typeList.Add(typeof(AnimRevealBloodPowerGlyphEvent));
		typeList.Add(typeof(AnimFirstStrikeEvent));
		typeList.Add(typeof(AnimLowerResistEvent));
		typeList.Add(typeof(AnimWeakenEvent));
		typeList.Add(typeof(AnimDeathProtectLoadEvent));
		typeList.Add(typeof(AnimDeathProtectTriggerEvent));
		typeList.Add(typeof(AnimWallDestructionEvent));
		typeList.Add(typeof(AnimFreezeEvent));
		typeList.Add(typeof(AnimConcealEvent));
		typeList.Add(typeof(AnimLevelUpEvent));
		typeList.Add(typeof(AnimHealthRegenEvent));
		typeList.Add(typeof(AnimManaRegenEvent));
		typeList.Add(typeof(AnimBloodPowerOnEvent));
		typeList.Add(typeof(AnimBloodPowerOffEvent));
		typeList.Add(typeof(AnimMightLoadEvent));
		typeList.Add(typeof(AnimManaBurnEvent));
		typeList.Add(typeof(AnimGoldPickupEvent));
		typeList.Add(typeof(AnimCorrosionEvent));
		typeList.Add(typeof(AnimFireballLoadEvent));
		typeList.Add(typeof(AnimTeleportLoadEvent));
		typeList.Add(typeof(AnimCastFailEvent));
		typeList.Add(typeof(AnimSlayEvent));
		typeList.Add(typeof(AnimGodDiscoveryEvent));
		typeList.Add(typeof(AnimLoseHealthBarEvent));
		typeList.Add(typeof(AnimLoseManaBarEvent));
		typeList.Add(typeof(AnimConversionTrailEvent));
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimSliceEvent _event)
	{
		Vector3 truePosition;

		// An x of -1 or lower means the event carries only a grid cell. Any larger x is taken as a
		// ready-made world position and used unchanged.
		if(_event.truePosition.x > -1)
		{
			truePosition = _event.truePosition;
		}
		else
		{
			// Grid fallback. A cell at (3, 4) on a grid whose transform sits at (10, 0, 0) gives
			// (13.2, 3.8, -3). That point is 0.2 right of and 0.2 below the cell's lower-left
			// corner, unlike the cell-centre offset used by the other handlers.
			truePosition = new Vector3(_event.gridPosition.x+0.2f, _event.gridPosition.y-0.2f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		}

		// The swipe sprite is the root of this effect. The red spark burst is attached to it as a
		// child animation below, and only the sprite gets a Play call.
		AnimSprite slice = AnimSprite.CreateNew("textures/Animations/AttackSwipeAnim", new Vector4(0, 0, 20, 20), 24, 5, 1.0f, 1.0f, false, true, true);

		slice.transform.position = truePosition;

		AnimParticles redParticle = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 0.2f, 0.3f, 0f, 25, new Color[] { Color.red, Color.red, Color.red, Color.red, Color.red }, false, new Vector3(7, 2, 0), new Vector3(3, 2, 0), new Vector3(0, 0, 0), new Vector3(5, 10, 0), true, ParticleShaderEnum.additive, true);
		// The child gets only a 0.001 delay of its own. The event's delay is supplied once,
		// through the parent's Play at the end.
		redParticle.SetDelay(0.001f, false);
		slice.AddChildAnim(redParticle);
		// Set after AddChildAnim, so the 0.4 upward shift is measured from the parent sprite
		// rather than from the world origin.
		redParticle.transform.localPosition = new Vector3(0, 0.4f, 0);

		slice.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimGodAngerEvent _event)
	{
		// Fills a 20 by 20 block with 400 separate one-shot red squares, all started with the same
		// event delay so the whole area flashes together. The float loop counters take the whole
		// values 0 through 19.
		for(float col=0;col<20;col++)
		{
			for(float row=0;row<20;row++)
			{
				AnimParticles redParticles = AnimParticles.CreateNewOneShot("textures/particles/square", 1f, 1f, 0, 0.6f, 0.6f, 0f, 1, new Color[] { Color.red, Color.red, Color.red, new Color(1f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 0f) }, false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

				// Absolute world coordinates (col + 0.5, row + 0.5) with no grid transform added.
				// The block stays anchored to the world origin wherever the current grid is.
				redParticles.transform.position = new Vector3(col*1+0.5f, 1*row+0.5f, -3.2f);

				redParticles.Play(_event.delay, false);
			}
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimBossKillEvent _event)
	{
		// Four stages share one event delay d. The white and yellow spark burst starts at d +
		// 0.001, the rising column and the 20 by 20 white flash both start at d + 1, and the
		// explosion sprite starts at d + 3.5. With d = 0.5 these are 0.501, 1.5, 1.5 and 4.0.
		AnimParticles pillarParticles = AnimParticles.CreateNew("textures/particles/columnParticle", 1, 1, 0f, 2.0f, 2.0f, 0.3f, 100, 100, new Color[] { Color.white, new Color(1, 1, 1, 0.5f), new Color(1, 1, 1, 0.5f), new Color(1, 1, 1, 0.2f), new Color(1, 1, 1, 0f) }, false, new Vector3(0f, 10, 0), new Vector3(0, 0f, 0), new Vector3(0f, 20, 0), new Vector3(0, 0, 0), false, ParticleShaderEnum.additive_soft, false, 2.5f);
		// The column and the burst both sit on the boss cell's centre in world space, using the
		// usual grid offset.
		pillarParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		pillarParticles.Play(_event.delay+1, false);

		AnimParticles whiteParticles = AnimParticles.CreateNew("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 0.9f, 1.5f, 0.5f, 200, 200, new Color[] { Color.white, Color.yellow, Color.white, Color.yellow, new Color(1, 1, 1, 0.0f) }, false, new Vector3(0, 0, 0), new Vector3(1f, 1f, 0), new Vector3(0, 0, 0), new Vector3(5, 10, 0), true, ParticleShaderEnum.additive, false, 3.5f);
		whiteParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		whiteParticles.Play(_event.delay+0.001f, false);

		// The same 400-square sweep as the god anger effect, in white with a shorter 0.3 setting.
		// Like that effect, it uses world-origin coordinates rather than the grid offset.
		for(float col=0;col<20;col++)
		{
			for(float row=0;row<20;row++)
			{
				AnimParticles whiteParticle = AnimParticles.CreateNewOneShot("textures/particles/square", 1, 1, 0f, 0.3f, 0.3f, 0, 1, new Color[] { Color.white, Color.white, Color.white, new Color(1, 1, 1, 0.5f), new Color(1, 1, 1, 0f) }, false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

				whiteParticle.transform.position = new Vector3(col*1+0.5f, 1*row+0.5f, -3.2f);

				whiteParticle.Play(_event.delay+1f, false);
			}
		}

		// The closing explosion sprite. It starts 3.5 seconds after the event delay, by which time
		// the earlier stages have had their head start.
		AnimParticles explosionParticles = AnimParticles.CreateNewOneShot("textures/particles/enemyParticle", 1, 1, 2f, 1.5f, 1.5f, 0f, 1, new Color[] { Color.white, Color.white, Color.gray, new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0, 0, 0, 0) }, false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		explosionParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		explosionParticles.Play(_event.delay+3.5f, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimTrophyHighlightEvent _event)
	{
		// Height of the light shaft, in cells, from two rows above the trophy up to the top of the
		// layout. The level is treated as vertically centred in 20 rows, so ceil((20 - yBlocks) /
		// 2) empty rows sit below it. Example: yBlocks = 15 and position.y = 5 give ceil(2.5) = 3,
		// then 3 + 15 - 5 - 2 = 11 cells.
		float requiredBlocksHeight = Mathf.CeilToInt(((20f-_event.level.yBlocks)/2f)) + _event.level.yBlocks - _event.position.y - 2;

		// The shaft is a blank sprite 0.6 wide and requiredBlocksHeight tall. It is added to the
		// level, so the localPosition set below is in the level's space, not the world's.
		SpriteBase illuminatedBlocks = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.6f, requiredBlocksHeight, false);
		// Equal to Unity's Color.yellow at 20% alpha. The same tint and self-illuminated alpha
		// shader are reused by both glow sprites below.
		illuminatedBlocks.renderer.material.color = new Color(1f, 0.92f, 0.016f, 0.2f);
		illuminatedBlocks.renderer.material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
		_event.level.AddChild(illuminatedBlocks);
		illuminatedBlocks.transform.localPosition = new Vector3(_event.position.x+0.2f, _event.position.y+2, -2.1f);

		// The glow cap between the trophy and the shaft is skipped only when the layout uses all
		// 20 rows and the trophy sits in row 19 or higher. Any shorter level, or any lower trophy
		// row, gets it.
		if(_event.level.yBlocks < 20 || _event.position.y < 19)
		{
			// Cuts a 30 by 24 texel region from the light-pool texture, starting at row 40, and
			// draws it 0.6 by 1 at one row above the trophy.
			SpriteBase borderGlow = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Effects/lightPool_white", new Vector4(0, 40, 30, 64), 0.6f, 1.0f);
			borderGlow.renderer.material.color = new Color(1f, 0.92f, 0.016f, 0.2f);
			borderGlow.renderer.material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
			_event.level.AddChild(borderGlow);
			borderGlow.transform.localPosition = new Vector3(_event.position.x+0.2f, _event.position.y+1, -2.1f);
		}

		// Uses a 43 by 30 texel region, drawn 43/30 units wide and 1 tall so the texture keeps its
		// aspect ratio. It sits at z 1, unlike the -2.1 of the other two glow pieces.
		SpriteBase pillarGlow = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Effects/lightPool_white", new Vector4(0, 0, 43, 30), (43f/30f), 1.0f);
		pillarGlow.renderer.material.color = new Color(1f, 0.92f, 0.016f, 0.2f);
		pillarGlow.renderer.material.shader = Shader.Find("Custom/Unlit/AlphaSelfIllum");
		_event.level.AddChild(pillarGlow);
		// The x shift of -0.2 minus 1/60 moves the wider pillar glow left so it straddles the
		// 0.6-wide shaft.
		pillarGlow.transform.localPosition = new Vector3(_event.position.x-0.2f - 0.016666666f, _event.position.y+0, 1);

		// The same yellow as the glow sprites, but fully opaque, applied to every colour stage of
		// the sparkles.
		Color textColor = new Color(1, 0.92f, 0.016f, 1);

		Color[] textParticleColors = new Color[]{ textColor, textColor, textColor, textColor, textColor };

		// One sparkle emitter per cell, from the trophy's own row upward, with two more than the
		// shaft height. With requiredBlocksHeight = 11, index runs 0 to 12, giving 13 emitters
		// stacked one unit apart.
		for(int index=0;index<requiredBlocksHeight+2;index++)
		{
			AnimParticles textHighlight = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.1f, 0.1f, 0, 0.4f, 0.8f, 0.5f,
									                                  1, 2, textParticleColors, true, new Vector3(0, 0, 0),
									                                  new Vector3(0.3f, 0.3f, 0), new Vector3(0, 0, 0),
																	  new Vector3(0, 0, 0), false, ParticleShaderEnum.additive, true);

			// Parented to the level like the sprites above, so the positions set next are
			// level-local.
			_event.level.AddChild(textHighlight);

			textHighlight.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y +0.5f + index,-2.15f);

			// The sparkles start one second after the event delay, after the glow sprites, which
			// are added without any delay.
			textHighlight.Play(_event.delay+1, false);
		}
	}


	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimIllusionKillEvent _event)
	{
		// The same explosion sprite as the final stage of the boss kill effect. Here it sits at z
		// -10 instead of -3 and starts straight at the event delay, with no other stages.
		AnimParticles explosionParticles = AnimParticles.CreateNewOneShot("textures/particles/enemyParticle", 1, 1, 2f, 1.5f, 1.5f, 0f, 1, new Color[] { Color.white, Color.white, Color.gray, new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0, 0, 0, 0) }, false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		explosionParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -10) + GameManager.gridManager.CurrentGrid.transform.position;
		explosionParticles.Play(_event.delay);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimBlinkEvent _event)
	{
		// A single multicoloured spark burst centred on the cell.
		AnimParticles whiteParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 0.9f, 1.5f, 0, 25, new Color[] { Color.red, Color.green, Color.blue, Color.white, Color.white }, false, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 0), new Vector3(0, 0, 0), new Vector3(5, 10, 0), true, ParticleShaderEnum.additive, true);
		whiteParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		whiteParticles.Play(_event.delay);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimRetaliateEvent _event)
	{
		// A one-shot magenta-to-green spark burst on the cell. It starts at the event delay
		// through the single-argument Play.
		AnimParticles whiteParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 2f, 0.3f, 0.6f, 0.5f, 25, new Color[] { Color.magenta, Color.magenta, Color.magenta, Color.green, Color.green }, false, new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		whiteParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		whiteParticles.Play(_event.delay);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimTextFadeEvent _event)
	{
		// Three layers: the fade animator is the root, the rising transform animation is its
		// child, and the text mesh is the rising animator's child. The root is the only object
		// that gets a Play call.
		AnimColor fadeAnimator = AnimColor.CreateNew(4f, 0, 0.5f, false, true, true);
		
		AnimTransform riseAnimator = AnimTransform.CreateNew("AnimationCLips/Rising", false, true, false);

		// Naming the root after the text makes each floating label identifiable in the scene
		// hierarchy.
		fadeAnimator.name = "TextFadeAnime_" + _event.text;

		fadeAnimator.AddChildAnim(riseAnimator);

		// The event angle is in degrees and is converted to radians here, so 90 becomes PI/2,
		// about 1.571. The rotation is applied to the root, above both child layers.
		fadeAnimator.transform.RotateAround(Vector3.forward, Mathf.PI * _event.angle / 180);

		TextMeshBase text = TextMeshBase.CreateNew("fonts/Arial 32");
		// The text is assigned before the position is computed because the offset below reads the
		// mesh's Width and Height.
		text.Text = _event.text;

		riseAnimator.AddChild(text);

		// Shifts the root left by half the text width and up by half its height. A label 2 wide
		// and 1 high requested at (5, 5, -4) gets its root at (4, 5.5, -4).
		fadeAnimator.transform.position = new Vector3(_event.position.x - text.Width/2, _event.position.y + text.Height/2, _event.position.z);

		fadeAnimator.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimFireballLoadEvent _event)
	{
		// Builds the fireball cursor effect but neither places nor plays it. The two flame
		// emitters differ only in texture.
		AnimParticles spellParticle1 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f,1f, -0.5f, 0.6f, 0.8f,0.2f, 50, 50, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, true, 20f);
		AnimParticles spellParticle2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f,1f, -0.5f,0.6f, 0.8f,0.2f, 50, 50, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, true, 20f);

		// The second flame becomes a child of the first, so the pair travels as one animation
		// through the spell-load event.
		spellParticle1.AddChildAnim(spellParticle2);

		// The effect is handed on through the event queue instead of being attached here. The
		// AnimSpellLoadEvent handler in this class does the attaching and playing when its turn
		// comes.
		EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(spellParticle1));
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimTeleportLoadEvent _event)
	{
		// One teal colour repeated for all five colour stages, so the sparkles stay a single
		// colour.
		Color[] teleportColor = { new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f) };

		// A single sparkle emitter is enough for the teleport cursor; it goes through the same
		// queued spell-load path as the fireball.
		AnimParticles spellParticle1 = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.2f,0.5f, 0f, 0.6f, 0.8f, 0.5f, 30, 50, teleportColor, true, new Vector3(0, 0, 0), new Vector3(1f, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 1f, 0), false, ParticleShaderEnum.additive, true, 20f);

		EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(spellParticle1));
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimSpellLoadEvent _event)
	{
		// Clear last mouse animation.
		if(mouseAnim != null)
		{
			// Only one cursor animation exists at a time. The previous one is destroyed before the
			// reference is overwritten, so repeated spell loads replace the effect instead of
			// stacking it.
			mouseAnim.Destroy();
		}

		// The field now owns the new animation. AnimClearMouseEvent and the next spell load both
		// act on whatever is stored here.
		mouseAnim = _event.anim;
		
		// Parenting to the mouse follower makes the effect follow the cursor.
		GameManager.mouseFollower.AddChild(mouseAnim);
		
		// Zero local offset places the effect exactly on the follower's origin.
		mouseAnim.transform.localPosition = new Vector4(0, 0, 0);
		// Don't add delay to mouse animations, they will be delayed just by being placed here in the queue.
		mouseAnim.Play(0.1f, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimClearMouseEvent _event)
	{
		// Stop and clear last mouse animation.
		if(mouseAnim != null)
		{
			// Stopped first, then detached from the follower, then destroyed. The field is cleared
			// last, so a later clear does nothing and a later spell load finds nothing to destroy.
			// With no cursor animation present, the whole block is skipped.
			mouseAnim.Stop();
			GameManager.mouseFollower.RemoveChild(mouseAnim);
			mouseAnim.Destroy();
			mouseAnim = null;
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimCastFailEvent _event)
	{
		// Two effects on the caster's cell: a short red burst and red bubbles. The last argument,
		// 0.5, differs from the bubbles' creation call, which omits it.
		AnimParticles spellParticle =	AnimParticles.CreateNew("textures/particles/spellparticle", 1f, 1f, 10f, 0.7f, 0.7f, 0f,
															    10,	10,	new Color[]{Color.yellow, Color.red, new Color(0.5f, 0f, 0f, 1f), new Color(0.5f, 0f, 0f, 0.5f), new Color(0.5f, 0f, 0f, 0f)},
															    false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
															    new Vector3(0, 0, 0), true, false, 0f,
															    0f,
															    ParticleShaderEnum.additive, false, 0.5f);

		// The bubble emitter is shared with the slay effect below. It uses alpha blending rather
		// than the additive blending of the burst above it.
		AnimParticles bubbles = AnimParticles.CreateNew("textures/particles/bubbleparticle", 0.1f, 0.1f, 0.1f, 0.5f, 0.8f, 0.75f, 25, 50, new Color[]{Color.red, Color.red, new Color(0.5f, 0f, 0f, 1f), new Color(0.5f, 0f, 0f, 0.5f), new Color(0.5f, 0f, 0f, 0f)},
														false, new Vector3(0, 0.5f, 0), new Vector3(0, 0.4f, 0), new Vector3(0, 0, 0),
														Vector3.zero, false, ParticleShaderEnum.alpha_blended, false);

		// Both emitters get only a 0.001 delay of their own. The event delay is supplied in the
		// Play calls at the end.
		spellParticle.SetDelay(0.001f, false);
		bubbles.SetDelay(0.001f, false);

		// Written to localPosition but computed as a world point, using the usual cell centre plus
		// grid offset at z -3.
		spellParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		bubbles.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		spellParticle.Play(_event.delay, true);
		bubbles.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimSlayEvent _event)
	{
		// Built the same way as the cast-fail effect, with the same burst settings, bubbles and
		// timing. Only the burst texture changes, to sparkles.
		AnimParticles spellParticle =	AnimParticles.CreateNew("textures/particles/sparkleparticle", 1f, 1f, 10f, 0.7f, 0.7f, 0f,
			10,	10,	new Color[]{Color.yellow, Color.red, new Color(0.5f, 0f, 0f, 1f), new Color(0.5f, 0f, 0f, 0.5f), new Color(0.5f, 0f, 0f, 0f)},
			false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
			new Vector3(0, 0, 0), true, false, 0f,
			0f,
			ParticleShaderEnum.additive, false, 0.5f);
		
		AnimParticles bubbles = AnimParticles.CreateNew("textures/particles/bubbleparticle", 0.1f, 0.1f, 0.1f, 0.5f, 0.8f, 0.75f, 25, 50, new Color[]{Color.red, Color.red, new Color(0.5f, 0f, 0f, 1f), new Color(0.5f, 0f, 0f, 0.5f), new Color(0.5f, 0f, 0f, 0f)},
			false, new Vector3(0, 0.5f, 0), new Vector3(0, 0.4f, 0), new Vector3(0, 0, 0),
			Vector3.zero, false, ParticleShaderEnum.alpha_blended, false);
		
		spellParticle.SetDelay(0.001f, false);
		bubbles.SetDelay(0.001f, false);
		
		spellParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		bubbles.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle.Play(_event.delay, true);
		bubbles.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimPoisonEvent _event)
	{
		// A single green bubble emitter. Its 2 upward setting in the third vector and alpha
		// blending give a rising cloud over the poisoned cell.
		AnimParticles bubbles = AnimParticles.CreateNew("textures/particles/bubbleparticle", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 50, 100, new Color[]{Color.green, Color.green, Color.green, Color.green, Color.green},
		                                                true, Vector3.zero, new Vector3(0.1f, 0.1f, 0), new Vector3(0, 2f, 0),
		                                                Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f);

		// A 0.001 delay of its own; the event's delay comes from Play.
		bubbles.SetDelay(0.001f, false);
		
		bubbles.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubbles.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimFirstStrikeEvent _event)
	{
		// Two layers on the attacker's cell. A single large sword sprite fades from white to
		// transparent yellow, then a shower of yellow sparkles follows it.
		AnimParticles slashParticle = AnimParticles.CreateNewOneShot("textures/particles/sword_up", 2f, 2f, 0f, 0.85f, 0.85f, 0f,
			1, new Color[]{new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 0.75f, 1f), new Color(1f, 1f, 0.5f, 1f), new Color(1f, 1f, 0.5f, 1f), new Color(1f, 1f, 0.5f, 0f)},
			false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
			new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

		slashParticle.SetDelay(0.001f, false);
		
		slashParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		slashParticle.Play(_event.delay, true);

		// Five stages of the same pale yellow with alpha falling 1, 0.75, 0.5, 0.25, 0, so the
		// sparkles fade out evenly.
		Color[] spateColours = { new Color(1f, 1f, 0.5f), new Color(1f, 1f, 0.5f, 0.75f), new Color(1f, 1f, 0.5f, 0.5f), new Color(1f, 1f, 0.5f, 0.25f), new Color(1f, 1f, 0.5f, 0f) };

		// The -4 on the y axis of the third vector is the opposite sign to the poison bubbles' +2.
		AnimParticles spateParticle = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.5f, 0.5f, 50, spateColours,
		                                                      false, new Vector3(0, 0, 0), new Vector3(0.75f, 0.5f, 0), new Vector3(0, -4f, 0),
		                                                      new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

		spateParticle.SetDelay(0.001f, false);
		
		// Placed at z -2.9, 0.1 off the sword sprite's -3, so the two layers keep a fixed draw
		// depth relative to each other.
		spateParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spateParticle.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimLowerResistEvent _event)
	{
		// Two halves of a protection sprite, each given a 2-unit size. They differ only in texture
		// and in the x component of their first vector, -0.3 for one and +0.3 for the other, so
		// the halves move apart sideways.
		AnimParticles protectionHalfParticle =	AnimParticles.CreateNewOneShot("textures/particles/protection_half1", 2f, 2f, 0f, 0.85f, 0.85f, 0f,
		                                                                       1, new Color[]{new Color(1f, 1f, 0f, 1f), new Color(0.8f, 0.5f, 0f, 0.75f), new Color(0.6f, 0f, 0f, 0.75f), new Color(0.6f, 0f, 0f, 0.38f), new Color(0.6f, 0f, 0f, 0f)},
		                                                                       false, new Vector3(-0.3f, -0.75f, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                                       new Vector3(0, 0, 0), true, ParticleShaderEnum.alpha_blended, true);
		
		protectionHalfParticle.SetDelay(0.001f, false);
		
		// Raised 0.8 above the cell's lower edge rather than the usual 0.5, which lifts both
		// halves slightly above the cell centre.
		protectionHalfParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.8f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		protectionHalfParticle.Play(_event.delay, true);

		// The second half repeats the first exactly except for its texture and the positive x
		// shift, so edit both together.
		AnimParticles protectionHalfParticle2 =	AnimParticles.CreateNewOneShot("textures/particles/protection_half2", 2f, 2f, 0f, 0.85f, 0.85f, 0f,
		                                                                        1, new Color[]{new Color(1f, 1f, 0f, 1f), new Color(0.8f, 0.5f, 0f, 0.75f), new Color(0.6f, 0f, 0f, 0.75f), new Color(0.6f, 0f, 0f, 0.38f), new Color(0.6f, 0f, 0f, 0f)},
		                                                                        false, new Vector3(0.3f, -0.75f, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                                        new Vector3(0, 0, 0), true, ParticleShaderEnum.alpha_blended, true);
		
		protectionHalfParticle2.SetDelay(0.001f, false);
		
		protectionHalfParticle2.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.8f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		protectionHalfParticle2.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimWeakenEvent _event)
	{
		// A single sword sprite fading from grey to transparent dark red. The -0.75 y component in
		// its first vector is the same as the resistance halves', without the sideways part.
		AnimParticles protectionHalfParticle =	AnimParticles.CreateNewOneShot("textures/particles/sword", 2f, 2f, 0f, 0.85f, 0.85f, 0f,
		                                                                       1, new Color[]{new Color(0.6f, 0.6f, 0.6f, 1f), new Color(0.6f, 0.3f, 0.3f, 1f), new Color(0.6f, 0f, 0f, 1f), new Color(0.6f, 0f, 0f, 0.5f), new Color(0.6f, 0f, 0f, 0f)},
		                                                                       false, new Vector3(0, -0.75f, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                                       new Vector3(0, 0, 0), true, ParticleShaderEnum.alpha_blended, true);
		
		protectionHalfParticle.SetDelay(0.001f, false);
		
		protectionHalfParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.8f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		protectionHalfParticle.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimHealEvent _event)
	{
		// A large 3-unit white halo whose first colour stage is fully transparent, so it fades in
		// before it fades out.
		AnimParticles healHalo =	AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 3f, 3f, 0f, 0.5f, 0.5f, 0f,
		                                                           1, new Color[]{new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 0.9f), new Color(1f, 1f, 1f, 0.6f), new Color(1f, 1f, 1f, 0.3f), new Color(1f, 1f, 1f, 0f)},
		                                                           false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                           new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		healHalo.SetDelay(0.001f, false);
		
		healHalo.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		healHalo.Play(_event.delay, true);

		// The hearts are staggered by 0.02 seconds while times stays below 0.25. That gives times
		// values 0, 0.02 and so on up to 0.24, so 13 hearts.
		for(float times=0;times<0.25f;times+=0.02f)
		{
			// Random offsets in the range -1 to 1 on each axis. Example: Random.Range returning
			// 0.8 gives (0.8 - 0.5) * 2 = 0.6.
			float xOffset = (Random.Range(0f, 1f)-0.5f)*2;
			float yOffset = (Random.Range(0f, 1f)-0.5f)*2;

			Color[] healHarts = new Color[]{ new Color(1f, 0f, 0f, 1f), new Color(1f, 0.1f, 0.1f, 1f), new Color(1f, 0.2f, 0.2f, 1f), new Color(1f, 0.3f, 0.3f, 1f), new Color(1f, 0.4f, 0.4f, 1f) };

			// The first vector is the offset reversed and scaled by 4. A heart placed 0.6 right of
			// centre gets -2.4 on x, pointing back toward the cell centre.
			AnimParticles healHalo2 =	AnimParticles.CreateNewOneShot("textures/particles/health", 1.5f, 1.5f, -0.95f, 0.25f, 0.25f, 0f,
			                                                            1, healHarts, false, new Vector3(-xOffset*4, -yOffset*4, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
			                                                            new Vector3(0, 0, 0), false, ParticleShaderEnum.additive_soft, true);

			// Each heart's own delay grows with times, so with the shared event delay from Play
			// they appear one after another.
			healHalo2.SetDelay(0.001f + times, false);

			// Placed at the random offset from the cell centre and at z -2.9, 0.1 off the halo's
			// -3.
			healHalo2.transform.localPosition = new Vector3(_event.position.x+0.5f+xOffset, _event.position.y+0.5f+yOffset, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;

			healHalo2.Play(_event.delay, true);
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimDodgeEvent _event)
	{
		// Trailing stickman afterimages, one started every 0.05 seconds while times stays below
		// 0.25. Each later copy has a shorter setting of 0.45 - times, so with times = 0.1 the
		// copy gets 0.35.
		for(float times=0f;times<0.25f;times+=0.05f)
		{
			float blue = 0f;
			float alpha = 0.45f;

			// times starts at exactly 0, so only the first copy matches. It gets blue = 1 and full
			// alpha, which makes its colour (1, 1, 1, 1) white instead of the translucent blue of
			// the rest.
			if(times == 0)
			{
				blue = 1f;
				alpha = 1f;
			}

			// The blue channel drops with each copy, 1 - times * 3. At times = 0.1 it is 0.7, so
			// later copies look darker. The last stage's alpha is 0, so every copy fades out.
			Color[] stickmanManBlue = { new Color(blue, blue, 1-(times*3), alpha), new Color(blue, blue, 1-(times*3), alpha), new Color(blue, blue, 1-(times*3), alpha), new Color(blue, blue, 1-(times*3), alpha), new Color(blue, blue, 1-(times*3), 0f) };

			// Every copy gets the same 4.5 sideways vector. The small -0.1 z component is shared
			// with the retreat effect below.
			AnimParticles stickmanDodge =	AnimParticles.CreateNewOneShot("textures/particles/stickman1", 1.5f, 1.5f, 0f, 0.45f - times, 0.45f - times, 0f,
			                                                               1, stickmanManBlue, false, new Vector3(4.5f, 0, -0.1f), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
			                                                              new Vector3(0, 0, 0), false, ParticleShaderEnum.alpha_blended, true);


			stickmanDodge.SetDelay(0.001f + times, false);

			// Starts half a cell left of the cell's lower-left corner, instead of at the cell
			// centre.
			stickmanDodge.transform.localPosition = new Vector3(_event.position.x-0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

			stickmanDodge.Play(_event.delay, true);
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimRetreatEvent _event)
	{
		// The same afterimage trail as the dodge effect, but in yellow and aimed along the retreat
		// path instead of a fixed sideways vector.
		for(float times=0f;times<0.25f;times+=0.05f)
		{
			float blue = 0f;
			float alpha = 0.45f;
			// The red and green channels fall together as 1 - times * 3, so the yellow darkens on
			// each later copy. At times = 0.1 it is 0.7.
			float yellow = 1-(times*3);

			// Only the first copy becomes opaque. Unlike the dodge effect, its colour is not
			// changed to white.
			if(times == 0)
			{
				alpha = 1f;
			}
			
			Color[] stickmanManBlue = { new Color(yellow, yellow, blue, alpha), new Color(yellow, yellow, blue, alpha), new Color(yellow, yellow, blue, alpha), new Color(yellow, yellow, blue, alpha), new Color(yellow, yellow, blue, 0f) };
			
			// The vector is the step from fromPosition to toPosition scaled by 2.25. A retreat
			// from (2, 3) to (3, 3) gives (2.25, 0, -0.1), half of the dodge's fixed 4.5.
			AnimParticles stickmanDodge =	AnimParticles.CreateNewOneShot("textures/particles/stickman1", 1.5f, 1.5f, 0f, 0.45f - times, 0.45f - times, 0f,
			                                                               1, stickmanManBlue, false, new Vector3(2.25f*(_event.toPosition.x-_event.fromPosition.x), 2.25f*(_event.toPosition.y-_event.fromPosition.y), -0.1f), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
			                                                               new Vector3(0, 0, 0), false, ParticleShaderEnum.alpha_blended, true);
			
			
			stickmanDodge.SetDelay(0.001f + times, false);
			
			// Every copy starts on the cell the unit is leaving, not the one it arrives at.
			stickmanDodge.transform.localPosition = new Vector3(_event.fromPosition.x+0.5f, _event.fromPosition.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
			
			stickmanDodge.Play(_event.delay, true);
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimRevealGlyphEvent _event)
	{
		float blue = 0.25f;
		float alpha = 1f;

		// The blue channel drops through 1, 0.75, 0.5 and 0.25 to 0 over the five colour stages,
		// with red and green fixed at 0.25. The last stage is also transparent.
		Color[] eyeColor = { new Color(blue, blue, 1-(0), alpha), new Color(blue, blue, 1-(0.25f), alpha), new Color(blue, blue, 1-(0.5f), alpha), new Color(blue, blue, 1-(0.75f), alpha), new Color(blue, blue, 0, 0f) };
		
		// A looping eye emitter rather than a one-shot, with 10 eyes and a final setting of 0.2.
		// The blood-power version below differs only in its colours.
		AnimParticles eyeParticle =	AnimParticles.CreateNew("textures/particles/eye", 2f, 2f, 0f, 1f, 1f, 0f,
		                                                               10, 10, eyeColor, false, new Vector3(0, 0, 0.1f), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                               new Vector3(0, 0, 0), false, ParticleShaderEnum.alpha_blended, false, 0.2f);
		
		
		eyeParticle.SetDelay(0.001f, false);
		
		eyeParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		eyeParticle.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimRevealBloodPowerGlyphEvent _event)
	{
		float red = 0.25f;
		float alpha = 1f;

		// The mirror of the glyph reveal above. Here the red channel drops 1, 0.75, 0.5, 0.25, 0
		// while green and blue stay at 0.25.
		Color[] eyeColor = { new Color(1f, red, red, alpha), new Color(0.75f, red, red, alpha), new Color(0.5f, red, red, alpha), new Color(0.25f, red, red, alpha), new Color(0, red, red, 0f) };
		
		AnimParticles eyeParticle =	AnimParticles.CreateNew("textures/particles/eye", 2f, 2f, 0f, 1f, 1f, 0f,
		                                                               10, 10, eyeColor, false, new Vector3(0, 0, 0.1f), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
		                                                               new Vector3(0, 0, 0), false, ParticleShaderEnum.alpha_blended, false, 0.2f);
		
		
		eyeParticle.SetDelay(0.001f, false);
		
		eyeParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		eyeParticle.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimDeathProtectLoadEvent _event)
	{
		// Translucent yellow whose alpha rises from 0.4 to 0.8 over the colour stages. It is
		// shared by the four incoming protection sprites.
		Color[] textParticleColors = { new Color(1f, 1f, 0f, 0.4f), new Color(1f, 1f, 0f, 0.5f), new Color(1f, 1f, 0f, 0.6f), new Color(1f, 1f, 0f, 0.7f), new Color(1f, 1f, 0f, 0.8f) };

		// time is both the setting passed to the four incoming sprites and the extra delay for the
		// closing burst and large sprite. Changing it keeps those stages in step.
		float time = 0.3f;
		float particlePositionOffset = 3f;
		float size = 1f;

		// Four protection sprites, one per side, each placed on a neighbouring cell's centre. The
		// sign of each first vector points back toward the target cell: the sprite on the left
		// neighbour gets +3 on x.
		AnimParticles overloadOne = AnimParticles.CreateNewOneShot("textures/particles/protection", size, size, 0, time, time, 0,
		                                                            1, textParticleColors, false, new Vector3(particlePositionOffset, 0, 0), new Vector3(0, 0, 0),
		                                                            new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);


		// Left neighbour's centre, x - 0.5. The following three use the right neighbour (x + 1.5),
		// the cell below (y - 0.5) and the cell above (y + 1.5).
		overloadOne.transform.position = new Vector3(_event.position.x-0.5f, _event.position.y+0.5f,-3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		overloadOne.Play(_event.delay);

		// The local variable is reused for each new sprite. Every sprite is already placed and
		// playing before it is overwritten, so nothing is lost.
		overloadOne = AnimParticles.CreateNewOneShot("textures/particles/protection", size, size, 0, time, time, 0,
		                                              1, textParticleColors, false, new Vector3(-particlePositionOffset, 0, 0), new Vector3(0, 0, 0),
		                                             new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		
		overloadOne.transform.position = new Vector3(_event.position.x+1.5f, _event.position.y+0.5f,-3) + GameManager.gridManager.CurrentGrid.transform.position;
			
		overloadOne.Play(_event.delay);

		overloadOne = AnimParticles.CreateNewOneShot("textures/particles/protection", size, size, 0, time, time, 0,
		                                             1, textParticleColors, false, new Vector3(0, particlePositionOffset, 0), new Vector3(0, 0, 0),
		                                             new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		
		overloadOne.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y-0.5f,-3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		overloadOne.Play(_event.delay);
		
		overloadOne = AnimParticles.CreateNewOneShot("textures/particles/protection", size, size, 0, time, time, 0,
		                                             1, textParticleColors, false, new Vector3(0, -particlePositionOffset, 0), new Vector3(0, 0, 0),
		                                             new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		
		overloadOne.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+1.5f,-3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		overloadOne.Play(_event.delay);

		// The multicoloured burst from the blink effect, with a shorter 0.3 to 0.6 range.
		AnimParticles whiteParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 0.3f, 0.6f, 0, 25, new Color[] { Color.red, Color.green, Color.blue, Color.white, Color.white }, false, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 0), new Vector3(0, 0, 0), new Vector3(5, 10, 0), true, ParticleShaderEnum.additive, true);

		whiteParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		// Starts time, 0.3 seconds, after the event delay, once the four incoming sprites have had
		// that long.
		whiteParticles.Play(_event.delay + time);

		// A single 2-unit protection sprite on the target cell, fading yellow from opaque to
		// clear. It starts at the same moment as the burst.
		overloadOne = AnimParticles.CreateNewOneShot("textures/particles/protection", 2f, 2f, 0, 0.6f, 0.6f, 0,
		                                             1,
		                                             new Color[]{new Color(1f, 1f, 0f, 1f), new Color(1f, 1f, 0f, 0.9f), new Color(1f, 1f, 0f, 0.6f), new Color(1f, 1f, 0f, 0.3f), new Color(1f, 1f, 0f, 0f)},
		                                             false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		overloadOne.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		overloadOne.Play(_event.delay+time);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimDeathProtectTriggerEvent _event)
	{
		Color[] textParticleColors = { new Color(1f, 1f, 0f, 0.4f), new Color(1f, 1f, 0f, 0.5f), new Color(1f, 1f, 0f, 0.6f), new Color(1f, 1f, 0f, 0.7f), new Color(1f, 1f, 0f, 0.8f) };
		
		float time = 0.45f;
		float particlePositionOffset = 2.5f;
		float size = 1f;

		// Two halves of the protection sprite on the target cell, each 2 units. The first half
		// gets -2.5 on x in its first vector and the second gets +2.5, so they split apart
		// sideways. Both start at the event delay.
		AnimParticles overloadHalf = AnimParticles.CreateNewOneShot("textures/particles/protection_half1", 2f, 2f, 0f, 0.6f, 0.6f, 0,
		                                                  1,
		                                                  new Color[]{new Color(1f, 1f, 0f, 1f), new Color(1f, 1f, 0f, 0.9f), new Color(1f, 1f, 0f, 0.6f), new Color(1f, 1f, 0f, 0.3f), new Color(1f, 1f, 0f, 0f)},
		                                                  false, new Vector3(-particlePositionOffset, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		overloadHalf.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		overloadHalf.Play(_event.delay);

		overloadHalf = AnimParticles.CreateNewOneShot("textures/particles/protection_half2", 2f, 2f, 0f, 0.6f, 0.6f, 0,
		                                                            1,
		                                                            new Color[]{new Color(1f, 1f, 0f, 1f), new Color(1f, 1f, 0f, 0.9f), new Color(1f, 1f, 0f, 0.6f), new Color(1f, 1f, 0f, 0.3f), new Color(1f, 1f, 0f, 0f)},
		                                                            false, new Vector3(particlePositionOffset, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		overloadHalf.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		overloadHalf.Play(_event.delay);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimKnockBackEvent _event)
	{
		// A single white burst on the cell. It uses the longer creation form with two extra flags
		// and the 0 and 100 pair also seen in the fire effects.
		AnimParticles knockbackParticle =	AnimParticles.CreateNewOneShot("textures/particles/spellparticle", 0.5f, 1f, -0.5f, 0.4f, 0.5f, 0.8f, 20,
		                                                                   new Color[]{Color.white, Color.white, Color.white, Color.white, Color.white},
		                                                                  true, new Vector3(0, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 0, 0),
		                                                                  new Vector3(3, 3, 0), true, true, 0, 100, ParticleShaderEnum.additive, true);

		knockbackParticle.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		knockbackParticle.Play(_event.delay);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimFireballEvent _event)
	{
		// The impact has three one-shot emitters on the target cell centre. The two flame emitters
		// differ only in texture and in one setting (0.4 against 0.6).
		AnimParticles spellParticle1 = AnimParticles.CreateNewOneShot("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.4f, 0.5f, 0.8f, 70,
		                                                            new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)},
		                                                             true, new Vector3(0, 0, 0), new Vector3(2, 2, 0), new Vector3(0, 0, 0), new Vector3(3, 3, 0), true, true, 0, 100, ParticleShaderEnum.additive, true);

		AnimParticles spellParticle3 = AnimParticles.CreateNewOneShot("textures/particles/fireParticle02", 0.5f, 1f, -0.5f, 0.6f, 0.5f, 0.8f, 70,
		                                                               new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)},
		                                                               true, new Vector3(0, 0, 0), new Vector3(2, 2, 0), new Vector3(0, 0, 0), new Vector3(3, 3, 0), true, true, 0, 100, ParticleShaderEnum.additive, true);

		// Dark smoke using the same creation form, with a 1 upward y in its third vector. It is
		// started 0.3 seconds after the flames.
		AnimParticles spellParticle2 = AnimParticles.CreateNewOneShot("textures/particles/smokeParticle01", 0.25f, 0.5f, -0.5f, 0.6f, 0.8f, 1.2f, 80,
		                                                              new Color[]{new Color(0.1f, 0.1f, 0.1f), new Color(0.1f, 0.1f, 0.1f), new Color(0.1f, 0.1f, 0.1f), new Color(0.1f, 0.1f, 0.1f), new Color(0.1f, 0.1f, 0.1f)},
		                                                              true, new Vector3(0, 0, 0), new Vector3(0.2f, 0.2f, 0), new Vector3(0, 1f, 0), new Vector3(3, 3, 0), true, true, 0, 100, ParticleShaderEnum.additive, true);
	
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay);
		spellParticle3.Play(_event.delay);
		// Flames start at the event delay and the smoke 0.3 later. With a delay of 1 the smoke
		// starts at 1.3.
		spellParticle2.Play(_event.delay+0.3f);

		// Two more pairs of small looping flames, each pair being one flame of each texture. Their
		// final setting of 2.5 differs from the one-shot emitters above.
		AnimParticles spellParticle11 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.1f,0.2f, -0.5f, 0.6f, 0.8f,0.1f, 20, 20, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 0.1f, 0), new Vector3(.25f, 0.25f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, 0.25f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 2.5f);
		AnimParticles spellParticle22 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.1f,0.2f, -0.5f,0.6f, 0.8f,0.1f, 20, 20, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 0.1f, 0), new Vector3(.25f, 0.25f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, 0.25f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 2.5f);

		AnimParticles spellParticle111 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.1f,0.2f, -0.5f, 0.6f, 0.8f,0.1f, 20, 20, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 0.1f, 0), new Vector3(.25f, 0.25f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, 0.25f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 2.5f);
		AnimParticles spellParticle222 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.1f,0.2f, -0.5f,0.6f, 0.8f,0.1f, 20, 20, new Color[]{new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f)}, true, new Vector3(0, 0.1f, 0), new Vector3(.25f, 0.25f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, 0.25f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 2.5f);

		// Each pair lands at a random point inside the cell, 0.1 to 0.9 from its lower-left corner
		// on each axis. Example: x = 0.3 and y = 0.7 on cell (4, 2) give (4.3, 2.7) before the
		// grid offset. Both flames of a pair share one point.
		float x = Random.Range(0.1f, 0.9f);
		float y = Random.Range(0.1f, 0.9f);
		
		spellParticle11.transform.position = new Vector3(_event.position.x+x, _event.position.y+y, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle22.transform.position = new Vector3(_event.position.x+x, _event.position.y+y, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		// New random values, so the second pair usually lands elsewhere in the cell.
		x = Random.Range(0.1f, 0.9f);
		y = Random.Range(0.1f, 0.9f);
		
		spellParticle111.transform.position = new Vector3(_event.position.x+x, _event.position.y+y, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle222.transform.position = new Vector3(_event.position.x+x, _event.position.y+y, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		// All four small flames start 0.2 after the event delay, between the main flames and the
		// smoke.
		spellParticle11.Play(_event.delay+0.2f);
		spellParticle22.Play(_event.delay+0.2f);

		spellParticle111.Play(_event.delay+0.2f);
		spellParticle222.Play(_event.delay+0.2f);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimConcealEvent _event)
	{
		// Black, repeated for every colour stage, so the stone fragments stay one flat colour.
		Color stoneClearColour = new Color(0f, 0f, 0f);
		
		Color[] stoneClear = { stoneClearColour, stoneClearColour, stoneClearColour, stoneClearColour, stoneClearColour};

		// Four stone emitters, each started 1.2 units off centre on one side. The third vector
		// pulls each back toward the middle with 0.5 of the opposite sign: the emitter at +1.2 on
		// x gets -0.5 on x.
		AnimParticles spellParticle1 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(-0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);

		AnimParticles spellParticle2 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(-1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);

		AnimParticles spellParticle3 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                               stoneClear, true, new Vector3(0, 1.2f, 0), new Vector3(0, 0, 0), new Vector3(0, -0.5f, 0),
		                                                               new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);
		
		AnimParticles spellParticle4 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(0, -1.2f, 0), new Vector3(0, 0, 0), new Vector3(0, 0.5f, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);

		// All four share the cell centre at z 1, the opposite side of zero from the -3 most other
		// effects use.
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle4.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, true);
		spellParticle2.Play(_event.delay, true);
		spellParticle3.Play(_event.delay, true);
		spellParticle4.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimWallDestructionEvent _event)
	{
		// The same four-sided stone effect as concealment. Only this brown colour differs, so
		// changes to one usually belong in both.
		Color stoneClearColour = new Color(0.35f, 0.247f, 0.010f);
		
		Color[] stoneClear = { stoneClearColour, stoneClearColour, stoneClearColour, stoneClearColour, stoneClearColour};

		AnimParticles spellParticle1 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(-0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);
		
		AnimParticles spellParticle2 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(-1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);
		
		AnimParticles spellParticle3 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(0, 1.2f, 0), new Vector3(0, 0, 0), new Vector3(0, -0.5f, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);
		
		AnimParticles spellParticle4 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 0.2f, 1f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(0, -1.2f, 0), new Vector3(0, 0, 0), new Vector3(0, 0.5f, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.alpha_blended, true);
		
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle4.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, true);
		spellParticle2.Play(_event.delay, true);
		spellParticle3.Play(_event.delay, true);
		spellParticle4.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimFreezeEvent _event)
	{
		// Three stone emitters with the concealment layout, but longer settings of 2, additive
		// blending, and separate white, cyan and blue colour sets. There is no fourth emitter from
		// below.
		Color stoneClearColour = new Color(0.35f, 0.247f, 0.010f);
		
		Color[] stoneClear = { Color.white, Color.white, Color.white, Color.white, Color.white };
		Color[] stoneWhite = { Color.cyan, Color.cyan, Color.cyan, Color.cyan, Color.cyan };
		Color[] stoneBlue = { Color.blue, Color.blue, Color.blue, Color.blue, Color.blue};

		// The white set goes to the emitter on the +x side, cyan to the -x side and blue to the +y
		// side.
		AnimParticles spellParticle1 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15,
		                                                              stoneClear, true, new Vector3(1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(-0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.additive, true);
		
		AnimParticles spellParticle2 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15,
		                                                              stoneWhite, true, new Vector3(-1.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(0.5f, 0, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.additive, true);
		
		AnimParticles spellParticle3 = AnimParticles.CreateNewOneShot("textures/particles/stoneParticle", 0.5f, 1f, -0.8f, 2f, 2f, 0.5f, 15,
		                                                              stoneBlue, true, new Vector3(0, 1.2f, 0), new Vector3(0, 0, 0), new Vector3(0, -0.5f, 0),
		                                                              new Vector3(0, 0, 0), false, true, 0, 100, ParticleShaderEnum.additive, true);
		
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, 1) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, true);
		spellParticle2.Play(_event.delay, true);
		spellParticle3.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimTeleportEvent _event)
	{
		// Teal on every colour stage, the same colour as the teleport cursor effect.
		Color[] particleColour = { new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f), new Color(0f, 0.75f, 0.72f) };


		// Two identical teleport emitters and two identical sparkle emitters. One of each goes to
		// the destination and one to the origin, so both ends show the same effect.
		AnimParticles spellParticle1 = AnimParticles.CreateNewOneShot("textures/particles/teleportParticle", 0.8f, 1f, 0f, 0.4f, 0.8f, 0.01f, 12,
		                                                              particleColour, true, new Vector3(0, 0, 0), new Vector3(0, 1f, 0), new Vector3(0, 0, 0),
		                                                              new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

		AnimParticles spellParticle2 = AnimParticles.CreateNewOneShot("textures/particles/teleportParticle", 0.8f, 1f, 0f, 0.4f, 0.8f, 0.01f, 12,
		                                                              particleColour, true, new Vector3(0, 0, 0), new Vector3(0, 1f, 0), new Vector3(0, 0, 0),
		                                                              new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

		AnimParticles spellParticle3 = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.8f, 1f, 15,
		                                                               particleColour, true, new Vector3(0, 0, 0), new Vector3(0.2f, 0.2f, 0), new Vector3(0, 0, 0),
		                                                               new Vector3(0, 0, 0), false, ParticleShaderEnum.additive, true);
		
		AnimParticles spellParticle4 = AnimParticles.CreateNewOneShot("textures/particles/sparkleParticle", 0.2f, 0.5f, 0f, 0.4f, 0.8f, 1f, 15,
		                                                               particleColour, true, new Vector3(0, 0, 0), new Vector3(0.2f, 0.2f, 0), new Vector3(0, 0, 0),
		                                                               new Vector3(0, 0, 0), false, ParticleShaderEnum.additive, true);
	
		// Destination and origin cells are each centred with 0.50 and converted by the grid
		// offset. All four emitters then start together at the event delay.
		spellParticle1.transform.position = new Vector3(_event.toPosition.x + 0.50f, _event.toPosition.y + 0.50f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.fromPosition.x + 0.50f, _event.fromPosition.y + 0.50f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.toPosition.x + 0.50f, _event.toPosition.y + 0.50f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle4.transform.position = new Vector3(_event.fromPosition.x + 0.50f, _event.fromPosition.y + 0.50f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, false);
		spellParticle2.Play(_event.delay, false);
		spellParticle3.Play(_event.delay, false);
		spellParticle4.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimLevelUpEvent _event)
	{
		// Solid green on every colour stage, used by the spark burst below.
		Color[] textParticleColors2 = { new Color(0f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 1f, 0f) };

		// A shorter, green version of the boss kill column. The 0.3 settings and final 0.8 replace
		// the boss effect's 2.0 and 2.5.
		AnimParticles pillarParticles = AnimParticles.CreateNew("textures/particles/columnParticle", 1, 1, 0f, 0.3f, 0.3f, 0.3f, 100, 100, new Color[] { Color.green, new Color(0.5f, 1f, 0.5f, 0.5f), new Color(1, 1, 1, 0.5f), new Color(1, 1, 1, 0.2f), new Color(1, 1, 1, 0f) }, false, new Vector3(0f, 10, 0), new Vector3(0, 0f, 0), new Vector3(0f, 20, 0), new Vector3(0, 0, 0), false, ParticleShaderEnum.additive_soft, false, 0.8f);
		// This event gives its cell as separate gridPosX and gridPosY values rather than a
		// position vector.
		pillarParticles.transform.position = new Vector3(_event.gridPosX+0.5f, _event.gridPosY+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		// The column and the burst are offset from the event delay by 0.01 and 0.001, so the
		// burst's start time comes first.
		pillarParticles.Play(_event.delay+0.01f, false);

		AnimParticles whiteParticles = AnimParticles.CreateNew("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 0.9f, 1.2f, 0.5f, 200, 200, 	textParticleColors2, false, new Vector3(0, 0, 0), new Vector3(1f, 1f, 0), new Vector3(0, 0, 0), new Vector3(5, 10, 0), true, ParticleShaderEnum.additive, false, 0.6f);
		whiteParticles.transform.position = new Vector3(_event.gridPosX+0.5f, _event.gridPosY+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		whiteParticles.Play(_event.delay+0.001f, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimBloodPowerOnEvent _event)
	{
		// Red for the first two colour stages and blue for the last three. The off effect below
		// reverses this order.
		Color[] bloodPowerColor = { Color.red, Color.red, Color.blue, Color.blue, Color.blue };

		// The on effect draws bubbles inward. Each of the four emitters starts two cells from the
		// centre on one side, with a vector of 6 pointing back toward the centre.
		Vector3 velocity = new Vector3(0, -6, 0);
		
		AnimParticles bubblesTop = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                   40, bloodPowerColor, true, velocity, new Vector3(0, 0, 0),
		                                                   new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		// Two cells above the centre, paired with the -6 y vector, so these bubbles head downward
		// to the cell.
		bubblesTop.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f + 2, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesTop.Play(_event.delay, false);
		
		
		Vector3 velocity2 = new Vector3(0, 6, 0);
		
		AnimParticles bubblesBottom = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                      40, bloodPowerColor, true, velocity2, new Vector3(0, 0, 0),
		                                                      new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		bubblesBottom.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f - 2, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesBottom.Play(_event.delay, false);

		Vector3 velocity3 = new Vector3(-6, 0, 0);
		
		AnimParticles bubblesLeft = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                    40, bloodPowerColor, true, velocity3, new Vector3(0, 0, 0),
		                                                    new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		// This emitter starts two cells to the right (x + 2) and uses -6 on x. Despite the
		// variable name, it flows in from the right.
		bubblesLeft.transform.position = new Vector3(_event.position.x+0.5f+2, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesLeft.Play(_event.delay, false);
		
		Vector3 velocity4 = new Vector3(6, 0, 0);
		
		AnimParticles bubblesRight = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                     40, bloodPowerColor, true, velocity4, new Vector3(0, 0, 0),
		                                                     new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		// Two cells to the left (x - 2), moving +6 on x toward the centre.
		bubblesRight.transform.position = new Vector3(_event.position.x+0.5f-2, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesRight.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimBloodPowerOffEvent _event)
	{
		// Blue first and red last, the reverse of the on effect, so the colours change the other
		// way.
		Color[] bloodPowerColor = { Color.blue, Color.blue, Color.blue, Color.red, Color.red };
		
		// The off effect sends bubbles outward. All four emitters start on the cell centre and
		// each carries a vector of 6 pointing away, the reverse of the on effect.
		Vector3 velocity = new Vector3(0, 6, 0);
		
		AnimParticles bubblesTop = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                   40, bloodPowerColor, true, velocity, new Vector3(0, 0, 0),
		                                                   new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		bubblesTop.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesTop.Play(_event.delay, false);
		
		
		Vector3 velocity2 = new Vector3(0, -6, 0);
		
		AnimParticles bubblesBottom = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                      40, bloodPowerColor, true, velocity2, new Vector3(0, 0, 0),
		                                                      new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		bubblesBottom.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesBottom.Play(_event.delay, false);
		
		Vector3 velocity3 = new Vector3(6, 0, 0);
		
		AnimParticles bubblesLeft = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                    40, bloodPowerColor, true, velocity3, new Vector3(0, 0, 0),
		                                                    new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		bubblesLeft.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesLeft.Play(_event.delay, false);
		
		Vector3 velocity4 = new Vector3(-6, 0, 0);
		
		AnimParticles bubblesRight = AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, 40,
		                                                     40, bloodPowerColor, true, velocity4, new Vector3(0, 0, 0),
		                                                     new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.multiply_double, false, 0.2f);
		
		bubblesRight.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		bubblesRight.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimMightLoadEvent _event)
	{
		// Dark red for three colour stages, then dark green. It is shared by both flame emitters.
		Color[] fireColor = { new Color(0.5f, 0f, 0f), new Color(0.5f, 0f, 0f), new Color(0.5f, 0f, 0f), new Color(0f, 0.5f, 0f), new Color(0f, 0.5f, 0f) };
		
		// The fireball cursor flames, but with 30 particles, no delay stage of their own, and a
		// final setting of 1. They are placed on the cell rather than attached to the mouse.
		AnimParticles spellParticle1 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f,1f, -0.5f, 0.6f, 0.8f,0.2f, 30,30, fireColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 1);
		AnimParticles spellParticle2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f,1f, -0.5f,0.6f, 0.8f,0.2f, 30, 30, fireColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 1);
		
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle2.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, false);
		spellParticle2.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimManaBurnEvent _event)
	{
		// Dark blue turning dark green. It is drawn with multiply_double blending rather than
		// additive.
		Color[] fireColor = { new Color(0, 0, 0.5f), new Color(0, 0, 0.5f), new Color(0, 0, 0.5f), new Color(0, 0.5f, 0), new Color(0, 0.5f, 0) };

		// Two flame emitters, one per texture, each with 60 particles and a stronger upward y of 2
		// than the might effect.
		AnimParticles spellParticle1 = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f,1f, -0.5f, 0.4f, 0.5f,0.2f, 60, 60, fireColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 2f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.multiply_double, false, 0.5f);
		AnimParticles spellParticle3 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f,1f, -0.5f,0.4f, 0.5f,0.2f, 60, 60, fireColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 2f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.multiply_double, false, 0.5f);
		
		spellParticle1.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		spellParticle3.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		spellParticle1.Play(_event.delay, false);
		spellParticle3.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimHealthRegenEvent _event)
	{
		Color revealCol = new Color(1f, 0f, 0f);

		Color[] bubbColor = { revealCol, revealCol, revealCol, revealCol, revealCol  };

		// The vector from the revealed cell to the player. Times 3 below, it becomes the bubbles'
		// initial vector. Example: reveal at (2, 2) and player at (5, 2) give (3, 0, 0), so (9, 0,
		// 0) is passed.
		Vector3 offset = new Vector3(_event.playerPos.x - _event.revealPos.x, _event.playerPos.y - _event.revealPos.y, 0);

		// The particle count is the amount of health regained, one bubble per point. A regen of 5
		// emits 5 bubbles.
		AnimParticles regenParticle  = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, _event.healthRegened,
		                                                    bubbColor, true, offset * 3, new Vector3(-0.2f, -0.2f, 0), new Vector3(0, 0, 0),
		                                                    new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);

		// Bubbles start on the revealed cell and head toward the player along the scaled offset.
		regenParticle.transform.position = new Vector3(_event.revealPos.x+0.5f, _event.revealPos.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;

		regenParticle.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimManaRegenEvent _event)
	{
		Color revealCol = new Color(0f, 0f, 1f);
		
		Color[] bubbColor = { revealCol, revealCol, revealCol, revealCol, revealCol  };
		
		// The same construction as health regen, in blue. The count is the mana regained, and the
		// bubbles travel from the revealed cell toward the player.
		Vector3 offset = new Vector3(_event.playerPos.x - _event.revealPos.x, _event.playerPos.y - _event.revealPos.y, 0);
		
		AnimParticles manaParticle  = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.3f, 0.4f, 0.2f, 0.3f, 0.3f, 0.4f, _event.manaRegened,
		                                                              bubbColor, true, offset * 3, new Vector3(-0.2f, -0.2f, 0), new Vector3(0, 0, 0),
		                                                              new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		
		manaParticle.transform.position = new Vector3(_event.revealPos.x+0.5f, _event.revealPos.y+0.5f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		manaParticle.Play(_event.delay, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimGodDiscoveryEvent _event)
	{
		// One large burst of 2000 white and yellow sparks with 4-second settings and a 3-unit
		// spread, placed at z -2.8.
		AnimParticles whiteParticles = AnimParticles.CreateNewOneShot("textures/particles/whiteparticle", 0.2f, 0.2f, 0, 4f, 4f, 0.5f, 2000, new Color[] { Color.white, Color.yellow, Color.white, Color.yellow, new Color(1, 1, 1, 0.0f) }, false, new Vector3(0, 0, 0), new Vector3(3f, 3f, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, true);
		whiteParticles.transform.position = new Vector3(_event.position.x+0.5f, _event.position.y+0.5f, -2.8f) + GameManager.gridManager.CurrentGrid.transform.position;
		
		// Starts 0.001 after the event delay.
		whiteParticles.Play(_event.delay+0.001f, false);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimCorrosionEvent _event)
	{
		// Sweeps a grid over the cell in 0.1 steps, with columns left to right and rows top to
		// bottom. The loops allow about eleven positions on each axis, and each position gets two
		// one-shot bubbles.
		for(float col = 0; col <= 1f; col += 0.1f)
		{
			// scale restarts at 0.1 for every column and only grows within it. The grey bubbles at
			// the bottom of a column are therefore larger and their yellow partners later than
			// those at the top.
			float scale = 0.1f;

			for(float row = 1f; row >= 0; row-=0.1f)
			{
				// Each row adds a random 0 to 0.1. After three rows scale lies between 0.1 and
				// 0.4.
				scale = scale + Random.Range(0f, 0.1f);

				AnimParticles currentBubble = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.2f, 0.2f, 0f, scale, scale, 0.05f,
				                                                            1, new Color[]{Color.grey, Color.gray, Color.grey, Color.gray, Color.grey},
				                                                            false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0),
				                                                            new Vector3(0, 0, 0), true, ParticleShaderEnum.additive_soft, true);

				// Starts grey, turns yellow, then fades to transparent, and uses the -4 y vector
				// shown below.
				Color[] yellowBubb = { new Color(0.5f, 0.5f, 0.5f), new Color(1, 1, 0), new Color(1, 1, 0), new Color(1, 1, 0, 0.5f), new Color(1, 1, 0, 0f) };

				AnimParticles yellowCurrentBubble = AnimParticles.CreateNewOneShot("textures/particles/bubbleparticlefilled", 0.15f, 0.15f, -0.9f, 0.2f, 0.3f, 0.05f,
				                                                            1, yellowBubb, false, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, -4f, 0),
				                                                            new Vector3(0, 0, 0), false, ParticleShaderEnum.alpha_blended, true);

				// The grey bubble appears almost at once, while the yellow one waits for the
				// current scale. Larger grey bubbles therefore get later yellow ones.
				currentBubble.SetDelay(0.001f, false);
				yellowCurrentBubble.SetDelay(scale, false);
				
				// The grey bubble at z -2.9 and the yellow one at -3 share the same x and y,
				// offset from the cell's lower-left corner by col and row.
				currentBubble.transform.localPosition = new Vector3(_event.position.x + col, _event.position.y + row, -2.9f) + GameManager.gridManager.CurrentGrid.transform.position;
				yellowCurrentBubble.transform.localPosition = new Vector3(_event.position.x + col, _event.position.y + row, -3) + GameManager.gridManager.CurrentGrid.transform.position;
				
				currentBubble.Play(_event.delay, true);
				yellowCurrentBubble.Play(_event.delay, true);
			}
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimGoldPickupEvent _event)
	{
		// A looping yellow bubble emitter using the poison bubbles' settings, but with a -4
		// downward y in its third vector and a final setting of 0.5.
		AnimParticles pickupParticle =	AnimParticles.CreateNew("textures/particles/bubbleparticlefilled", 0.3f, 0.3f, 1f, 0.5f, 0.8f, 0.5f, 25, 25, new Color[]{Color.yellow, Color.yellow, Color.yellow, Color.yellow, Color.yellow}, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0), new Vector3(0, -4f, 0), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f);
		
		pickupParticle.SetDelay(0.001f, false);
		
		// Starts at the top edge of the cell (y + 1) instead of its centre, so the bubbles have
		// room to fall through it.
		pickupParticle.transform.localPosition = new Vector3(_event.position.x+0.5f, _event.position.y+1f, -3) + GameManager.gridManager.CurrentGrid.transform.position;
		
		pickupParticle.Play(_event.delay, true);
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimLoseHealthBarEvent _event)
	{
		// A falling red segment for the health just lost. The segment is a blank sprite inside a
		// colour animation, which itself sits inside a fall-off transform animation.
		AnimTransform fall = AnimTransform.CreateNew("AnimationClips/FallOff", false, true, true);
		
		AnimColor lose = AnimColor.CreateNew(1, 0, 0.8f, false, true, true);

		SpriteBase damageBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();

		// The lost fraction of the bar, capped at 1. Integers are cast before dividing, so there
		// is no integer truncation. Example: MaxValue 100, old 80 and new 50 give 0.3.
		float dh = Mathf.Min((float)(_event.oldHealth - _event.newHealth)/(float)(_event.bar.MaxValue), 1);
		// The remaining fraction, floored at 0 so a negative health does not push the segment left
		// of the bar. In the example it is 0.5. With old 30 and new -20 it is 0, while the loss
		// 50/100 = 0.5 stays within the cap.
		float h = Mathf.Max((float)_event.newHealth/(float)(_event.bar.MaxValue), 0);

		// The segment's width is the lost fraction of the bar's width. For a bar 200 wide in the
		// example it is 60.
		damageBar.Width = dh * _event.bar.Width;
		damageBar.Height = _event.bar.Height;

		// The segment starts where the remaining health ends, at x + 100 in the example, and at z
		// -1.4 relative to the bar.
		damageBar.transform.position = _event.bar.transform.position + new Vector3(h * _event.bar.Width, 0, -1.4f);

		damageBar.renderer.material.color = Color.red;

		// Nesting order matters: the sprite goes inside the colour animation, and that inside the
		// fall animation, whose Play is the only call.
		lose.AddChild(damageBar);
		fall.AddChildAnim(lose);

		// Played without arguments, so the event carries no delay for this effect.
		fall.Play();
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimLoseManaBarEvent _event)
	{
		// step is the Play delay for every flame pair. manaEmptyStep is how much each later pair's
		// final creation setting grows.
		float step = 0.01f;

		float manaEmptyStep = 0.1f;

		// One flame pair per mana point lost, plus one more. Going from 7 to 4 gives 4 pairs.
		// Equal old and new values still give one pair.
		int size = _event.oldMana - _event.newMana + 1;

		Color[] bloodPowerColor = { new Color(0f, 0f, 1f), new Color(0.3f, 0.3f, 1f), new Color(0.6f, 0.6f, 1f), Color.white, Color.white };

		// The fraction of the bar where the first flame sits, starting at the old mana level. With
		// MaxValue 10 and old mana 7 it is 0.7, and each pair moves it down by increment,
		// 1/MaxValue = 0.1.
		float currentEmptyBar = ((float)_event.oldMana)/(float)(_event.bar.MaxValue);
		float increment = 1.0f/_event.bar.MaxValue;

		for(int i=0;i<size;i++)
		{
			// Both flames of a pair use these blue-to-white colours and 15 particles. Their last
			// setting is 0.2 + i * 0.1, so pair 0 gets 0.2 and pair 3 gets 0.5.
			AnimParticles fire = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f,1f, -0.5f, 0.6f, 0.8f,0.2f, 15, 15, bloodPowerColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 0.2f + i * manaEmptyStep);
			AnimParticles fire2 = AnimParticles.CreateNew("textures/particles/fireParticle02", 0.5f,1f, -0.5f,0.6f, 0.8f,0.2f, 15, 15, bloodPowerColor, true, new Vector3(0, 1.5f, 0), new Vector3(.5f, 1f, 0), new Vector3(0, 1f, 0), new Vector3(.5f, .5f, 0), false, true, 0, 100, ParticleShaderEnum.additive, false, 0.2f + i * manaEmptyStep);
			
			// Placed along the bar at the current fraction of its width and at half its height. In
			// the example the four pairs sit at 0.7, 0.6, 0.5 and 0.4 of the width.
			fire.transform.position = _event.bar.transform.position + new Vector3(currentEmptyBar * _event.bar.Width, _event.bar.Height / 2.0f, -1.4f);
			fire2.transform.position = _event.bar.transform.position + new Vector3(currentEmptyBar * _event.bar.Width, _event.bar.Height / 2.0f, -1.4f);
			
			// Every pair uses the same fixed 0.01 delay. The event's own delay is not used here.
			fire.Play(step);
			fire2.Play(step);

			// Stepping down one mana unit keeps each pair on its own point of the bar.
			currentEmptyBar -= increment;
		}
	}

	/// <summary>
	/// Processes the game event.
	/// </summary>
	/// <param name="_event">Event.</param>
	public virtual void ProcessGameEvent(AnimConversionTrailEvent _event)
	{
		// The vector from the source position to the target position, used as the sparkles'
		// initial vector. Its z is fixed at -3 rather than derived from the two positions.
		Vector3 dir = new Vector3(_event.positionTo.x - _event.positionFrom.x, _event.positionTo.y - _event.positionFrom.y, -3);

		Color c = new Color(0.007f, 0.88f, 1f, 1f);

		// A looping cyan sparkle emitter with 200 particles and a final setting of 1.
		AnimParticles changingParticles = AnimParticles.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.2f, 0.0f, 1.0f, 1.0f, 0.5f, 200, 200, new Color[] { c, c, c, c, c }, true, dir, new Vector3(0.1f, 0.1f, 0), new Vector3(0, 0f, 0), new Vector3(0, 0, 0), true, ParticleShaderEnum.additive, false, 1f);

		// positionFrom is used as given plus half a cell on x and y, with no grid transform added,
		// unlike the grid-based effects above.
		changingParticles.transform.position = _event.positionFrom + new Vector3(0.5f, 0.5f);

		// Started with a fixed 0.01 delay rather than an event delay.
		changingParticles.Play(0.01f, true);
	}
}
