/*
 * Builds and drives a legacy Unity particle effect that emits from a mesh. Its GameObject is
 * instantiated from a prefab, which must already hold a MeshFilter, a MeshParticleEmitter, a
 * ParticleRenderer and a ParticleAnimator. The CreateNew overloads take a mesh or build an outline
 * rectangle with CreateMesh, then copy size, life, rate, colour, velocity and force settings onto
 * the components. Animate converts elapsed time into a particle count and hands it to the
 * emitter's own Emit, which places and launches the particles using the emitter's settings. Play
 * and Pause switch the emitter on and off, and Stop resets the timers.
 */
using UnityEngine;

public class AnimParticlesMesh : AnimBase {
    /// <summary>
    /// Time banked toward the next particle; Animate spends one drawn interval per particle and
    /// keeps the remainder.
    /// </summary>
    private float changeTime;
    private float totalTime;
    /// <summary>
    /// How long a non-looping effect keeps emitting, measured against totalTime.
    /// </summary>
    private float lifeTime;
    private ParticleEmitter pEmitter;
    private ParticleRenderer pRenderer;
    private ParticleAnimator pAnimator;

    private Vector3 previousPosWorld;

    public AnimParticlesMesh()
    {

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
    /// Components are fetched with GetComponent, not added. The prefab must supply them all, or the
    /// setup below throws a NullReferenceException at the first use.
    /// </summary>
    public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, Mesh _mesh, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager) {
        GameObject go = Instantiate(Resources.Load("prefabs/prefab_MeshParticleEmitter")) as GameObject;
        AnimParticlesMesh newAnim = go.AddComponent(typeof(AnimParticlesMesh)) as AnimParticlesMesh;

        MeshFilter mf = go.GetComponent(typeof(MeshFilter)) as MeshFilter;
        // The filter's mesh is the shape the mesh emitter spawns from.
        mf.mesh = _mesh;

        newAnim.name = "AnimatedParticleSystem";
        newAnim.hasEnded = false;
        newAnim.RegWithManager(_regWithManager);



        // Looked up by type name on the prefab instance.
        newAnim.pEmitter = go.GetComponent("MeshParticleEmitter") as ParticleEmitter;
        newAnim.pRenderer = go.GetComponent(typeof(ParticleRenderer)) as ParticleRenderer;
        newAnim.pAnimator = go.GetComponent(typeof(ParticleAnimator)) as ParticleAnimator;

        // emit is turned off here, as in AnimParticles, so only the explicit Emit calls spawn
        // particles.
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

        // Needs at least five colours. Their alphas are overwritten in the caller's array, giving
        // a ramp of 0.03, 0.7, 1, 0.7, 0.03 over a particle's life.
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

        newAnim.totalTime = 0.0f;
        newAnim.changeTime = 0.0f;

        newAnim.Loops = _loops;
        newAnim.lifeTime = _emitterLife;


        return newAnim;
    }

    /// <summary>
    /// Sets the emitter's own rotation fields, which its Emit call applies to each particle.
    /// </summary>
    public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, Mesh _mesh, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager) {
        AnimParticlesMesh newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _mesh, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager);

        newAnim.pEmitter.rndRotation = _randomStartingRotation;
        newAnim.pEmitter.angularVelocity = _constantRotation;
        newAnim.pEmitter.rndAngularVelocity = _randomConstantRotation;

        return newAnim;
    }

    /// <summary>
    /// Builds a rectangle outline of the given size with CreateMesh and uses it as the emitter
    /// mesh.
    /// </summary>
    public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _meshWidth, float _meshHeight, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager) {
        Mesh tmpMesh = CreateMesh(_meshWidth, _meshHeight);

        AnimParticlesMesh newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, tmpMesh, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager);
        return newAnim;
    }

    /// <summary>
    /// Rectangle-mesh overload plus the emitter's rotation settings.
    /// </summary>
    public static AnimParticlesMesh CreateNew(string _spritePath, float _minPartSize, float _maxPartSize, float _sizeGrow, float _minPartLife, float _maxPartLife, float _meshWidth, float _meshHeight, int _minEmissionsPerSecond, int _maxEmissionsPerSecond, Color[] _colors, bool _autoFadeColorInOut, Vector3 _startingVelocity, Vector3 _randomStartingVelocity, Vector3 _constantForce, Vector3 _randomConstantForce, bool _randomStartingRotation, float _constantRotation, float _randomConstantRotation, ParticleShaderEnum _shaderType, bool _loops, float _emitterLife, bool _regWithManager) {
        AnimParticlesMesh newAnim = CreateNew(_spritePath, _minPartSize, _maxPartSize, _sizeGrow, _minPartLife, _maxPartLife, _meshWidth, _meshHeight, _minEmissionsPerSecond, _maxEmissionsPerSecond, _colors, _autoFadeColorInOut, _startingVelocity, _randomStartingVelocity, _constantForce, _randomConstantForce, _shaderType, _loops, _emitterLife, _regWithManager);

        newAnim.pEmitter.rndRotation = _randomStartingRotation;
        newAnim.pEmitter.angularVelocity = _constantRotation;
        newAnim.pEmitter.rndAngularVelocity = _randomConstantRotation;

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

                // After lifeTime, a non-looping effect clears its bank every frame, so it emits
                // nothing more. The end is signalled once, after all live particles have died.
                if (totalTime >= lifeTime && !Loops)//Time is up
                {
                    changeTime = 0.0f;

                    if (pEmitter.particleCount <= 0 && !hasEnded)
                    {
                        AnimEnds();
                    }
                }

                // Particles are only counted here and then emitted together in one call. With a
                // fixed rate of 5 at 60 frames per second, about 0.0167 s is banked per frame, so
                // one particle goes out roughly every 12 frames and the count is 0 on the others.
                int emitCount = 0;

                // Each pass draws a fresh rate for the test and another for the subtraction; a
                // rate of 0 gives an infinite interval, so the count stays 0.
                while (changeTime >= 1.0f / (Random.Range(pEmitter.minEmission, pEmitter.maxEmission)))//Emit particles
                {
                    emitCount++;
                    changeTime -= 1.0f / (Random.Range(pEmitter.minEmission, pEmitter.maxEmission));
                }

                pEmitter.Emit(emitCount);
            }
        }
    }

    /// <summary>
    /// Both Play overloads re-enable the emitter that Pause disables.
    /// </summary>
    public override void Play(float _delay, bool _recurseToChildren)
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

    /// <summary>
    /// Builds an eight-vertex, four-triangle mesh in the XY plane for a width-by-height rectangle.
    /// Vertices 0 to 3 are the corners and 4 to 7 the edge midpoints. Each triangle takes two
    /// corners and the midpoint between them, so its points lie on one edge and it has no area;
    /// together the triangles trace the outline. For width 4 and height 2, triangle 0, 1, 5 runs
    /// from (0,0) through (2,0) to (4,0).
    /// </summary>
    protected static Mesh CreateMesh(float _width, float _height)
    {
        Vector3[] newVerts = new Vector3[8];
        Vector3[] newNormals = new Vector3[8];
        Vector2[] newUVs = new Vector2[8];
        int[] newTriangles = new int[12];

        // At zero, this offset leaves vertices 1, 2, 5 and 6 exactly on their corners and
        // midpoints.
        float smUnitSize = 0.0f;

        //Verts
        newVerts[0] = new Vector3(0.0f, 0.0f, 0.0f);
        newVerts[1] = new Vector3(_width + smUnitSize, 0.0f, 0.0f);
        newVerts[2] = new Vector3(0.0f, _height + smUnitSize, 0.0f);

        newVerts[3] = new Vector3(_width, _height, 0.0f);
        newVerts[4] = new Vector3(_width / 2.0f, _height, 0.0f);
        newVerts[5] = new Vector3((_width + smUnitSize) / 2.0f, 0.0f, 0.0f);
        newVerts[6] = new Vector3(0.0f, (_height + smUnitSize) / 2.0f, 0.0f);
        newVerts[7] = new Vector3(_width, _height / 2.0f, 0.0f);

        //Normals
        for (int i = 0; i < newNormals.Length; i++)
        {
            // Every normal faces negative Z.
            newNormals[i] = Vector3.back;
        }

        //UVs
        newUVs[0] = new Vector2(0.0f, 0.0f);
        newUVs[1] = new Vector2(1.0f, 0.0f);
        newUVs[2] = new Vector2(0.0f, 1.0f);
        newUVs[3] = new Vector2(1.0f, 1.0f);

        // Vertices 4 to 7 repeat the corner UV pattern of vertices 0 to 3.
        newUVs[4] = new Vector2(0.0f, 0.0f);
        newUVs[5] = new Vector2(1.0f, 0.0f);
        newUVs[6] = new Vector2(0.0f, 1.0f);
        newUVs[7] = new Vector2(1.0f, 1.0f);

        //Tri's
        newTriangles[0] = 0;
        newTriangles[1] = 1;
        newTriangles[2] = 5;

        newTriangles[3] = 1;
        newTriangles[4] = 3;
        newTriangles[5] = 7;

        newTriangles[6] = 3;
        newTriangles[7] = 2;
        newTriangles[8] = 4;

        newTriangles[9] = 2;
        newTriangles[10] = 0;
        newTriangles[11] = 6;



        Mesh newMesh = new Mesh();

        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // current vertex count.
        newMesh.vertices = newVerts;
        newMesh.triangles = newTriangles;
        newMesh.uv = newUVs;
        newMesh.normals = newNormals;



        return newMesh;
    }
}
