// A plain stand-in for the Unity engine: trigger boxes and rigid bodies, only as far as the game's scripts
// and the example use them. It is not Unity and holds none of Unity's code.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	// An axis-aligned box about the object's position.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider other)
		{
			var d = transform.position + center - other.transform.position - other.center;
			return Math.Abs(d.x) * 2 < size.x + other.size.x && Math.Abs(d.y) * 2 < size.y + other.size.y
				&& Math.Abs(d.z) * 2 < size.z + other.size.z;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		Vector3 velocity, force;

		public void AddForce(Vector3 force) => this.force += force;

		// Integrates this step's forces into velocity and position.
		internal void Step(float dt)
		{
			velocity += force * (dt / mass);
			transform.position += velocity * dt;
			force = new Vector3();
		}
	}
}
