// Stand-in for the Unity engine, which is not on these machines: sphere colliders, the character
// controller's contacts and the collisions of bodies moved by their scripts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;

		public bool isTrigger;

		// The other objects' colliders that this one now overlaps and has come closer to since it
		// stood at before.
		internal IEnumerable<Collider> Touched(Vector3 before)
		{
			foreach (GameObject other in Scene.objects.ToArray())
			{
				float now = Vector3.Distance(transform.position, other.transform.position);
				if (other == gameObject || !Scene.objects.Contains(other) || now >= Vector3.Distance(before, other.transform.position))
				{
					continue;
				}
				foreach (Collider collider in other.components.OfType<Collider>().Where(c => now < radius + c.radius).ToArray())
				{
					yield return collider;
				}
			}
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public class Collision
	{
	}

	public class CharacterController : Collider
	{
		// Moves by motion; each collider touched sends the mover a trigger message or a contact.
		public void Move(Vector3 motion)
		{
			Vector3 before = transform.position;
			transform.position = new Vector3(before.x + motion.x, before.y + motion.y, before.z + motion.z);
			foreach (Collider collider in Touched(before))
			{
				if (collider.isTrigger)
				{
					gameObject.Send("OnTriggerEnter", collider);
				}
				else
				{
					gameObject.Send("OnControllerColliderHit", new ControllerColliderHit { gameObject = collider.gameObject });
				}
			}
		}
	}

	// Set by the host on an object that its scripts move: after the frame's updates, each other
	// collider, not a trigger, that its collider touched sends OnCollisionEnter to both sides.
	public class Rigidbody : Component
	{
		internal void Step(Vector3 before)
		{
			Collider own = (Collider)GetComponent(typeof(Collider));
			foreach (Collider other in own.Touched(before).Where(c => !c.isTrigger))
			{
				gameObject.Send("OnCollisionEnter", new Collision());
				other.gameObject.Send("OnCollisionEnter", new Collision());
			}
		}
	}
}
