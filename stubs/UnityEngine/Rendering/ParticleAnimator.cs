// Stand-in for UnityEngine.ParticleAnimator (legacy particles): keeps the settings set on it; nothing moves.
namespace UnityEngine
{
	public sealed class ParticleAnimator : Component
	{
		public Color[] colorAnimation = new Color[5];
		public Vector3 force;
		public Vector3 rndForce;
		public float sizeGrow;
	}
}
