/*
 * Builds and drives a legacy Unity particle effect whose particles Animate spawns by hand each
 * frame, rather than leaving that to the emitter. The CreateNew overloads make a new GameObject
 * with an ellipsoid emitter, a renderer and an animator. They copy the size, life, rate, colour,
 * velocity and force settings onto those components and register the object. The CreateNewOneShot
 * variants reuse them and flag a single burst. Animate turns elapsed time into Emit calls,
 * spreading particles in a disc along the path moved since the last call. It ends the animation
 * once emission time is over and no particles remain.
 */
using UnityEngine;

public class AnimParticles : AnimBase {
    /// <summary>
    /// Time banked toward the next particle. Each emission spends the reciprocal of a rate drawn
    /// between minEmission and maxEmission, and any remainder carries to the next frame.
    /// </summary>
    private float changeTime;
    /// <summary>
    /// Seconds of emission since creation or the last Stop, not counting the delay; compared with
    /// lifeTime to end non-looping effects.
    /// </summary>
    private float totalTime;
    /// <summary>
    /// How long a non-looping effect keeps emitting; a one-shot effect sets this to zero after its
    /// burst.
    /// </summary>
    private float lifeTime;
    private ParticleEmitter pEmitter;
    private ParticleRenderer pRenderer;
    private ParticleAnimator pAnimator;

    /// <summary>
    /// World position at the end of the previous Animate call. It gives the per-frame displacement
    /// added to particle velocity and the path along which new particles are spread.
    /// </summary>
    private Vector3 previousPosWorld;

    /// <summary>
    /// When true, each particle's random velocity points outward along the angle used to place it,
    /// instead of being drawn per axis.
    /// </summary>
    private bool rndVelocityFromCentre;
    /// <summary>
    /// Set only by the CreateNewOneShot overloads; makes the first running frame emit the whole
    /// batch at once.
    /// </summary>
    private bool oneShotEmission;
    /// <summary>
    /// Largest distance from the spawn point, in the XY plane, at which Animate places a particle.
    /// </summary>
    private float emissionRadius;

    public AnimParticles () {

    }


    public ParticleEmitter ParticleEmitter
    {
        get { return pEmitter; }
    }
    public ParticleAnimator ParticleAnimator
    {
        get { return pAnimator; }
    }
    public ParticleRenderer ParticleRenederer
    {
        get { return pRenderer; }
    }

    /// <summary>
    /// Rates become the emitter's minimum and maximum emission, particle lives become its energy
    /// range, and the colour array goes to the animator as given.
    /// </summary>
    public static AnimParticles CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife = 1.0f, bool _regWithManager = true) {
        GameObject go = new GameObject();
        AnimParticles newAnim = go.AddComponent(typeof(AnimParticles)) as AnimParticles;
        newAnim.name = "AnimatedParticleSystem";
        newAnim.hasEnded = false;
        newAnim.RegWithManager(_regWithManager);



        // The ellipsoid emitter is added by type name. Its automatic emission is switched off
        // next, so the only particles are the ones Animate passes to Emit.
        newAnim.pEmitter = go.AddComponent("EllipsoidParticleEmitter") as ParticleEmitter;
        newAnim.pRenderer = go.AddComponent(typeof(ParticleRenderer)) as ParticleRenderer;
        newAnim.pAnimator = go.AddComponent(typeof(ParticleAnimator)) as ParticleAnimator;

        newAnim.pEmitter.emit = false;

        // The texture comes from the shared SpriteLoader; point filtering and a negative mip bias
        // keep sprite pixels sharp.
        newAnim.pRenderer.material.mainTexture = SpriteLoader.GetSpriteLoader().GetTexture(_spritePath);
        newAnim.pRenderer.material.mainTexture.mipMapBias = -1.0f;
        newAnim.pRenderer.material.mainTexture.filterMode = FilterMode.Point;
        newAnim.pRenderer.renderer.material.shader = newAnim.GetParticleShader(_shaderType);
        newAnim.pRenderer.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        newAnim.pEmitter.minSize = _minPartSize;
        newAnim.pEmitter.maxSize = _maxPartSize;
        newAnim.pEmitter.minEnergy = _minPartLife;
        newAnim.pEmitter.maxEnergy = _maxPartLife;
        newAnim.pAnimator.sizeGrow = _sizeGrow;
        newAnim.pEmitter.minEmission = (float)_minEmissionsPerSecond;
        newAnim.pEmitter.maxEmission = (float)_maxEmissionsPerSecond;

        // Needs at least five colours. Their alphas are overwritten in place, so the caller's
        // array changes too, giving a ramp of 0.03, 0.7, 1, 0.7, 0.03 over a particle's life.
        if(_autoFadeColorInOut)
        {
            _colors[0] = new Color(_colors[0].r, _colors[0].g, _colors[0].b, 0.03f);
            _colors[1] = new Color(_colors[1].r, _colors[1].g, _colors[1].b, 0.7f);
            _colors[2] = new Color(_colors[2].r, _colors[2].g, _colors[2].b, 1.0f);
            _colors[3] = new Color(_colors[3].r, _colors[3].g, _colors[3].b, 0.7f);
            _colors[4] = new Color(_colors[4].r, _colors[4].g, _colors[4].b, 0.03f);
        }

        newAnim.pAnimator.colorAnimation = _colors;

        newAnim.pEmitter.localVelocity = _startingVelocity;
        newAnim.pEmitter.rndVelocity = _randomStartingVelocity;
        newAnim.pAnimator.force = _constantForce;
        newAnim.pAnimator.rndForce = _randomConstantForce;
        // Only Animate reads this flag; the emitter's rndVelocity vector just supplies the
        // per-axis ranges.
        newAnim.rndVelocityFromCentre = _centreRandomVelocity;

        newAnim.totalTime = 0.0f;
        newAnim.changeTime = 0.0f;
        newAnim.emissionRadius = _emissionRadius;

        newAnim.Loops = _loops;
        newAnim.lifeTime = _emitterLife;

        newAnim.oneShotEmission = false;


        return newAnim;
    }

    /// <summary>
    /// Same as the basic CreateNew, then makes the renderer cycle an X-by-Y grid of texture tiles
    /// _animCycles times over each particle's life.
    /// </summary>
    public static AnimParticles CreateNew(string _spritePath, int _xAnimTiles, int _yAnimTiles, int _animCycles, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager) {
        AnimParticles newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, _loops, _emitterLife, _regWithManager);

        newAnim.pRenderer.uvAnimationXTile = _xAnimTiles;
        newAnim.pRenderer.uvAnimationYTile = _yAnimTiles;
        newAnim.pRenderer.uvAnimationCycles = (float)_animCycles;


        return newAnim;
    }

    /// <summary>
    /// Sets rotation fields on the emitter, which Animate reads for every particle it emits.
    /// </summary>
    public static AnimParticles CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager = true) {
        AnimParticles newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, _loops, _emitterLife, _regWithManager);

        newAnim.pEmitter.rndRotation = _randomStartingRotation;
        newAnim.pEmitter.angularVelocity = _constantRotation;
        newAnim.pEmitter.rndAngularVelocity = _randomConstantRotation;

        return newAnim;
    }

    /// <summary>
    /// Passes the particle count as both minimum and maximum rate and turns looping off. It then
    /// flags one-shot emission, so Animate emits about that many particles on the first running
    /// frame and none after.
    /// </summary>
    public static AnimParticles CreateNewOneShot(string _spritePath, int _xAnimTiles, int _yAnimTiles, int _animCycles, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, ParticleShaderEnum _shaderType, bool _regWithManager) {
        AnimParticles newAnim = CreateNew(_spritePath, _xAnimTiles, _yAnimTiles, _animCycles, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, false, 1.0f, _regWithManager);
        newAnim.oneShotEmission = true;

        return newAnim;
    }

    /// <summary>
    /// Most settings are optional, defaulting to zero vectors, no fade, no centred velocity and the
    /// additive shader.
    /// </summary>
    public static AnimParticles CreateNewOneShot(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut = false, Vector3 _startingVelocity = default(Vector3), Vector3 _randomStartingVelocity = default(Vector3), Vector3 _constantForce = default(Vector3), Vector3 _randomConstantForce = default(Vector3), bool _centreRandomVelocity = false, ParticleShaderEnum _shaderType = ParticleShaderEnum.additive, bool _regWithManager = true) {
        AnimParticles newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _shaderType, false, 1.0f, _regWithManager);
        newAnim.oneShotEmission = true;

        return newAnim;
    }

    public static AnimParticles CreateNewOneShot(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _emissionRadius, int _numberOfParticles, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _centreRandomVelocity, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _regWithManager) {
        AnimParticles newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _emissionRadius, _numberOfParticles, _numberOfParticles, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _centreRandomVelocity, _randomStartingRotation, _constantRotation, _randomConstantRotation, _shaderType, false, 1.0f, _regWithManager);
        newAnim.oneShotEmission = true;

        return newAnim;
    }

    public override void Animate(float _deltaTime)
    {
        base.Animate(_deltaTime);

        if (isPlaying && !isPaused)
        {
            if (remainingDelay > 0.0f)
            {
                remainingDelay -= _deltaTime;
            }
            else
            {
                totalTime += _deltaTime;
                changeTime += _deltaTime;

                if (totalTime >= lifeTime && !Loops)//Time is up
                {
                    changeTime = 0.0f;

                    if (pEmitter.particleCount <= 0 && !hasEnded)
                    {
                        AnimEnds();
                    }
                }

                // On the first running frame of a one-shot effect, lifeTime drops to 0 and a full
                // second is banked. The rate equals the particle count N, so the loop below spends
                // 1/N per particle; with 20 particles it emits about 20. On the next frame,
                // totalTime is above 0, the block above clears the bank, and this condition no
                // longer holds.
                if (oneShotEmission && changeTime > 0.0f)//emit particles in a oneshot?
                {
                    lifeTime = 0.0f;
                    changeTime = 1.0f;
                }

                // This is the displacement since the last call, not divided by the frame time, and
                // it is added to every particle's velocity below.
                pEmitter.worldVelocity = transform.position - previousPosWorld;

                Vector3 rndVelocity;
                Vector3 posDiff = previousPosWorld - transform.position;

                // Each pass compares the bank with the interval of a freshly drawn rate, then
                // subtracts another freshly drawn interval. With min and max both 10 and a 0.25 s
                // frame, it emits twice and carries 0.05 s forward. A rate of 0 gives an infinite
                // interval, so nothing is emitted.
                while (changeTime >= 1.0f / (Random.Range(pEmitter.minEmission, pEmitter.maxEmission)))//Emit particles
                {
                    Vector3 particlePos = new Vector3(0.0f, Random.Range(0.0f, emissionRadius), 0.0f);
                    Quaternion rndQuat = Quaternion.AngleAxis(Random.Range(0.0f, 360.0f), Vector3.forward);
                    // Places the particle at a random angle about Z and a random distance up to
                    // emissionRadius. The centre is a random point between this frame's position
                    // and the last one, so a moving emitter leaves an unbroken trail.
                    particlePos = rndQuat * particlePos + (transform.position + (Random.Range(0.0f, 1.0f) * posDiff));

                    // Centred mode reuses the placement angle, so velocity points away from the
                    // spawn centre, with each axis scaled by 0 up to rndVelocity. The other mode
                    // draws each axis within plus or minus that range. Z is always zero.
                    if (rndVelocityFromCentre)
                    {
                        rndVelocity = rndQuat * Vector3.up;
                        rndVelocity = new Vector3(rndVelocity.x * Random.Range(0.0f, pEmitter.rndVelocity.x), rndVelocity.y * Random.Range(0.0f, pEmitter.rndVelocity.y), 0.0f);
                    }
                    else
                    {
                        rndVelocity = new Vector3(Random.Range(-pEmitter.rndVelocity.x, pEmitter.rndVelocity.x), Random.Range(-pEmitter.rndVelocity.y, pEmitter.rndVelocity.y), 0.0f);
                    }

                    float pRotation = 0.0f;
                    float pAngularRotation = pEmitter.angularVelocity + Random.Range(-pEmitter.rndAngularVelocity, pEmitter.rndAngularVelocity);
                    if (pEmitter.rndRotation)
                    {
                        // The integer overload of Random.Range gives whole degrees from 0 to 359.
                        pRotation = Random.Range(0, 360);
                    }

                    // The local and random velocity is rotated into the object's frame, then the
                    // frame displacement is added. Size and energy are drawn between their limits,
                    // and each particle starts with the first animation colour.
                    pEmitter.Emit(particlePos, transform.rotation * (pEmitter.localVelocity + rndVelocity) + pEmitter.worldVelocity, Random.Range(pEmitter.minSize, pEmitter.maxSize), Random.Range(pEmitter.minEnergy, pEmitter.maxEnergy), pAnimator.colorAnimation[0], pRotation, pAngularRotation);
                    changeTime -= 1.0f / (Random.Range(pEmitter.minEmission, pEmitter.maxEmission));
                }
            }
        }

        // Updated on every call, even when stopped or paused, so the next running frame measures
        // movement from the latest position.
        previousPosWorld = transform.position;
    }

    /// <summary>
    /// Both Play overloads re-enable the emitter that Pause disables.
    /// </summary>
    public override void Play(float _delay, bool _recurseToChildren = false)
    {
        base.Play(_delay, _recurseToChildren);
        pEmitter.enabled = true;
    }
    public override void Play()
    {
        base.Play();
        pEmitter.enabled = true;
    }
    public override void Stop()
    {
        base.Stop();
        // Clearing both timers lets a replay emit for the full lifeTime again.
        changeTime = 0.0f;
        totalTime = 0.0f;
    }
    public override void Pause()
    {
        base.Pause();
        pEmitter.enabled = false;
    }

    /// <summary>
    /// Maps the enum to a built-in legacy particle shader by name; any value without a case falls
    /// back to additive.
    /// </summary>
    public Shader GetParticleShader(ParticleShaderEnum _type)
    {
        Shader partshader;

        switch (_type)
        {
            case ParticleShaderEnum.additive:
                partshader = Shader.Find("Particles/Additive");
                break;
            case ParticleShaderEnum.additive_soft:
                partshader = Shader.Find("Particles/Additive (Soft)");
                break;
            case ParticleShaderEnum.alpha_blended:
                partshader = Shader.Find("Particles/Alpha Blended");
                break;
            case ParticleShaderEnum.multiply_double:
                partshader = Shader.Find("Particles/Multiply (Double)");
                break;
            default:
                partshader = Shader.Find("Particles/Additive");
                break;
        }

        return partshader;
    }
}
