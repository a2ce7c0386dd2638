// Stand-in for the Unity engine, which is not on these machines: objects, components and their
// transform, enough for the game's scripts to run under a host that drives the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies a GameObject with its tag and components, places it and puts it in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject model = (GameObject)original;
			GameObject copy = new GameObject(model.name);
			copy.tag = model.tag;
			foreach (Component component in model.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			Scene.objects.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Scene.objects.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform = new Transform();

		internal List<Component> components = new List<Component>();

		// Makes the object with a new component of each type given.
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			foreach (Type type in components)
			{
				Component component = (Component)Activator.CreateInstance(type);
				component.gameObject = this;
				this.components.Add(component);
			}
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		// The live object of that name in the scene, or null.
		public static GameObject Find(string name)
		{
			return Scene.objects.Find(o => o.name == name);
		}

		// Sends a message by name to each script on the object that has a public method for it.
		internal void Send(string message, object argument)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour script)
				{
					script.Receive(message, argument);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Receive(string message, object argument)
		{
			var method = GetType().GetMethod(message);
			if (method != null && Scene.objects.Contains(gameObject))
			{
				method.Invoke(this, argument == null ? null : new[] { argument });
			}
		}
	}

	// Position, and angles in degrees; rotations apply about z, then x, then y.
	public class Transform
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = eulerAngles }; }
		}

		public Vector3 TransformDirection(Vector3 v)
		{
			float rad = MathF.PI / 180;
			float cz = MathF.Cos(eulerAngles.z * rad), sz = MathF.Sin(eulerAngles.z * rad);
			float cx = MathF.Cos(eulerAngles.x * rad), sx = MathF.Sin(eulerAngles.x * rad);
			float cy = MathF.Cos(eulerAngles.y * rad), sy = MathF.Sin(eulerAngles.y * rad);
			Vector3 a = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			Vector3 b = new Vector3(a.x, a.y * cx - a.z * sx, a.y * sx + a.z * cx);
			return new Vector3(b.x * cy + b.z * sy, b.y, b.z * cy - b.x * sy);
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			Vector3 d = TransformDirection(new Vector3(x, y, z));
			position = new Vector3(position.x + d.x, position.y + d.y, position.z + d.z);
		}

		// Turns to face the point, with no roll.
		public void LookAt(Vector3 point)
		{
			float dx = point.x - position.x, dy = point.y - position.y, dz = point.z - position.z;
			if (dx == 0 && dy == 0 && dz == 0)
			{
				return;
			}
			float deg = 180 / MathF.PI;
			eulerAngles = new Vector3(-MathF.Atan2(dy, MathF.Sqrt(dx * dx + dz * dz)) * deg, MathF.Atan2(dx, dz) * deg, 0);
		}
	}
}
