// Stand-in for UnityEngine.ParticleEmitter (legacy particles) and its kinds EllipsoidParticleEmitter and
// MeshParticleEmitter: keeps its settings; Emit adds particles that live for their energy in game time (Time.time),
// so particleCount falls back to 0. Nothing moves or is drawn, and nothing is emitted but by Emit.
using System.Collections.Generic;

namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		// Particle energies come from their own generator, so effects don't change the game's Random sequence.
		private static System.Random energyRandom = new System.Random(0);

		private List<float> deathTimes = new List<float>();

		public bool enabled = true;
		public bool emit = true;
		public float minSize = 0.1f;
		public float maxSize = 0.1f;
		public float minEnergy = 3f;
		public float maxEnergy = 3f;
		public float minEmission = 50f;
		public float maxEmission = 50f;
		public Vector3 worldVelocity;
		public Vector3 localVelocity;
		public Vector3 rndVelocity;
		public bool rndRotation;
		public float angularVelocity;
		public float rndAngularVelocity;

		public int particleCount
		{
			get
			{
				float now = Time.time;
				deathTimes.RemoveAll(delegate(float _death) { return _death <= now; });
				return deathTimes.Count;
			}
		}

		// _count particles, each with an energy between minEnergy and maxEnergy.
		public void Emit(int _count)
		{
			for (int i = 0; i < _count; i++)
			{
				float energy = minEnergy + (float)energyRandom.NextDouble() * (maxEnergy - minEnergy);
				deathTimes.Add(Time.time + energy);
			}
		}

		public void Emit(Vector3 _pos, Vector3 _velocity, float _size, float _energy, Color _color, float _rotation, float _angularVelocity)
		{
			deathTimes.Add(Time.time + _energy);
		}
	}

	public class EllipsoidParticleEmitter : ParticleEmitter
	{
	}

	public class MeshParticleEmitter : ParticleEmitter
	{
	}
}
