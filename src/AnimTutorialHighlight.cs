/*
 * Builds tutorial highlight particle effects. Both overloads pass one fixed set of texture, colour
 * and motion settings to the base CreateNew. They differ only in whether the mesh is given, with
 * counts of 100, or built from a size.
 */
using UnityEngine;

public class AnimTutorialHighlight : AnimParticlesMesh {

    public static AnimParticlesMesh CreateNew(Mesh _mesh) {
        Color dark_blue = new Color(0.007f, 0.88f, 1.0f);
        Color[] colours = new Color[] { dark_blue, dark_blue, dark_blue, dark_blue, dark_blue };
        return CreateNew("textures/particles/sparkleParticle", 0.2f, 0.2f, 0f, 0.6f, 1, _mesh, 100, 100, colours, true, new Vector3(0, 0.2f, 0), new Vector3(0, 0.1f, 0), new Vector3(0, 0, 0), new Vector3(0,0,0), ParticleShaderEnum.additive, true, 1f, true);
    }

    public static AnimParticlesMesh CreateNew(float _width, float _height) {
        Color dark_blue = new Color(0.007f, 0.88f, 1.0f);
        Color[] colours = new Color[] { dark_blue, dark_blue, dark_blue, dark_blue, dark_blue };
        Mesh mesh = CreateMesh(_width, _height);

        // Counts grow with size, but each dimension is truncated first: width 2.7 and height 1.2
        // give 50*2 + 50*1 = 150.
        int height_count = 50 * (int)_width + 50 * (int)_height;
        return CreateNew("textures/particles/sparkleParticle", 0.2f, 0.2f, 0f, 0.6f, 1, mesh, height_count, height_count, colours, true, new Vector3(0, 0.2f, 0), new Vector3(0, 0.1f, 0), new Vector3(0, 0, 0), new Vector3(0,0,0), ParticleShaderEnum.additive, true, 1f, true);
    }
}
