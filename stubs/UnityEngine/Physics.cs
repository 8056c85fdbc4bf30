// A stand-in for the Unity engine: box colliders, a character controller standing on the floor
// y = 0, and a rigidbody. Engine.Frame sends the trigger messages.
namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool isTrigger;

		/// <summary>The world box, axis-aligned, scaled by the absolute scale.</summary>
		internal abstract void WorldBox(out Vector3 min, out Vector3 max);

		internal void Box(Vector3 center, Vector3 size, out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			s = new Vector3(System.MathF.Abs(s.x), System.MathF.Abs(s.y), System.MathF.Abs(s.z));
			Vector3 c = transform.position + Vector3.Scale(center, s);
			Vector3 h = Vector3.Scale(size, s) * 0.5f;
			min = c - h;
			max = c + h;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override void WorldBox(out Vector3 min, out Vector3 max) => Box(center, size, out min, out max);
	}

	public class CharacterController : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		public float height = 2f;

		internal override void WorldBox(out Vector3 min, out Vector3 max) =>
			Box(center, new Vector3(radius * 2, height, radius * 2), out min, out max);

		/// <summary>Moves by motion; the floor of the scene, y = 0, stops it.</summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < 0) p.y = 0;
			transform.position = p;
		}
	}

	/// <summary>Nothing is simulated, so a body never sleeps.</summary>
	public class Rigidbody : Component
	{
		public bool IsSleeping() => false;
		public void WakeUp() { }
	}
}
