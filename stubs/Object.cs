// Stand-in for Unity's objects and components: only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; } = "";

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.SetActive(source.activeSelf);
			clone.components.Clear();
			foreach (Component part in source.components)
			{
				Component copy = (Component)part.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour b) b.awoken = b.started = false;
				clone.components.Add(copy);
			}
			clone.transform.parent = null;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return original is Component ? clone.components[source.components.IndexOf((Component)original)] : clone;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t) { Engine.destroys.Add((obj, Time.time + t)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject o in Engine.objects)
				if (o.activeSelf) found.AddRange(o.components.FindAll(type.IsInstanceOfType));
			Array result = Array.CreateInstance(type, found.Count);
			Array.Copy(found.ToArray(), result, found.Count);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public static GameObject Find(string name) { return Engine.objects.Find(o => o.active && o.name == name); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		// A coroutine runs to its end at once: nothing in the game depends on its waits.
		public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 p = position; Quaternion r = rotation; parentTransform = value; position = p; rotation = r; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value + parent.position * -1); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		// Mass 1 and one fixed step of 0.02 s: the force changes the velocity by f * 0.02.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class Collider : Component { public bool isTrigger; }
	public class AudioSource : Component { }
	public class GUITexture : Component { }
	public class AudioClip : Object { }

	public class Texture : Object { public int width, height; }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
