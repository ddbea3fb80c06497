// Stand-in for the Unity engine's ParticleEmitter (the engine is not here): emits particles at its object's position with localVelocity, each living one second; while emit is on it emits (minEmission + maxEmission) / 2 particles a second, and Emit() makes that many at once. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class ParticleEmitter : Behaviour
	{
		private const float Life = 1f;

		public bool emit;
		public float minEmission = 10f;
		public float maxEmission = 10f;
		public Vector3 localVelocity;

		private List<Particle> aliveList = new List<Particle>();
		private ParticleEmitter listOwner;

		// A copy made by Instantiate starts with its original's particles; it takes a copy of its own on first use.
		private List<Particle> alive
		{
			get
			{
				if (!ReferenceEquals(listOwner, this))
				{
					aliveList = new List<Particle>(aliveList);
					listOwner = this;
				}
				return aliveList;
			}
		}
		private float pending;

		public int particleCount
		{
			get { return alive.Count; }
		}

		public Particle[] particles
		{
			get { return alive.ToArray(); }
		}

		public void Emit()
		{
			int count = (int)((minEmission + maxEmission) / 2f + 0.5f);
			for (int i = 0; i < count; i++)
			{
				Add();
			}
		}

		public void ClearParticles()
		{
			alive.Clear();
		}

		private void Add()
		{
			Particle p = new Particle();
			p.position = transform != null ? transform.position : Vector3.zero;
			p.velocity = localVelocity;
			p.energy = Life;
			alive.Add(p);
		}

		// Called by the frame loop each frame while enabled.
		private void Update()
		{
			float dt = Time.deltaTime;
			for (int i = alive.Count - 1; i >= 0; i--)
			{
				Particle p = alive[i];
				p.energy -= dt;
				if (p.energy <= 0f)
				{
					alive.RemoveAt(i);
					continue;
				}
				p.position = p.position + p.velocity * dt;
				alive[i] = p;
			}
			if (!emit) return;
			pending += dt * (minEmission + maxEmission) / 2f;
			while (pending >= 1f)
			{
				Add();
				pending -= 1f;
			}
		}
	}
}
