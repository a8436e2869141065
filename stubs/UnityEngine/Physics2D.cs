// Stand-in for the Unity engine: Rigidbody2D, Collider2D, Collision2D and ContactPoint2D. There is no physics
// engine: no gravity and no collision solving; the host hands the contacts in (Engine.Contact, Engine.Trigger).
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		Vector2 force;

		public Vector2 velocity { get; set; }

		/// <summary>A force on a mass of 1, applied over the next physics step.</summary>
		public void AddForce (Vector2 f) { force += f; }

		/// <summary>One physics step: the forces change the velocity, the velocity moves the object.</summary>
		internal void Step (float dt)
		{
			velocity += force * dt;
			force = Vector2.zero;
			transform.position += (Vector3)(velocity * dt);
		}
	}

	public class Collider2D : Component { }

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
		public ContactPoint2D[] contacts { get; internal set; }
	}

	public struct ContactPoint2D
	{
		public Vector2 point { get; internal set; }
	}
}
