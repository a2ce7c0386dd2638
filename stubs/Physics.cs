// Stand-in for the Unity engine, which is not on these machines: sphere colliders and the
// character controller's contacts.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;

		public bool isTrigger;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public class CharacterController : Collider
	{
		// Moves by motion; every other collider now overlapped and come closer to sends a trigger
		// message to the mover, or a contact to both sides.
		public void Move(Vector3 motion)
		{
			Vector3 before = transform.position;
			transform.position = new Vector3(before.x + motion.x, before.y + motion.y, before.z + motion.z);
			foreach (GameObject other in Scene.objects.ToArray())
			{
				float now = Vector3.Distance(transform.position, other.transform.position);
				if (other == gameObject || !Scene.objects.Contains(other) || now >= Vector3.Distance(before, other.transform.position))
				{
					continue;
				}
				foreach (Collider collider in other.components.OfType<Collider>().Where(c => now < radius + c.radius).ToArray())
				{
					if (collider.isTrigger)
					{
						gameObject.Send("OnTriggerEnter", collider);
					}
					else
					{
						gameObject.Send("OnControllerColliderHit", new ControllerColliderHit { gameObject = other });
						other.Send("OnControllerColliderHit", new ControllerColliderHit { gameObject = gameObject });
					}
				}
			}
		}
	}
}
