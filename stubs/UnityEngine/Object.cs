// A plain stand-in for the Unity engine: objects, components and behaviours, only as far as the game's
// scripts and the example use them. It is not Unity and holds none of Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool destroyed => false;

		// As in Unity, a destroyed object counts as false.
		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

		// Clones a prefab object and its components into the scene.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in source.components.Where(c => c is not Transform))
				copy.components.Add(component.CloneTo(copy));
			return copy as T;
		}

		// Takes effect at the end of the frame; a second Destroy does nothing.
		public static void Destroy(Object obj) => Host.Destroy(obj as GameObject);

		public static T FindObjectOfType<T>() where T : Object => Host.Live().OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();
		internal bool gone;
		internal override bool destroyed => gone;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		GameObject owner;
		// As in Unity, a destroyed component's object can no longer be reached.
		public GameObject gameObject
		{
			get => owner.gone ? throw new MissingReferenceException(GetType().Name + " has been destroyed") : owner;
			internal set => owner = value;
		}
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		internal bool started;
		internal override bool destroyed => owner.gone;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CloneTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public void StopCoroutine(IEnumerator routine) => Host.StopCoroutine(routine);

		public void StopAllCoroutines() => Host.StopAllCoroutines(this);
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Translate(Vector3 translation, Space relativeTo) =>
			position += relativeTo == Space.Self ? rotation * translation : translation;

		public void Rotate(Vector3 eulers, Space relativeTo) =>
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z)
				: Quaternion.Euler(eulers.x, eulers.y, eulers.z) * rotation;
	}
}
