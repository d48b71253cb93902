// Stand-in for the Unity engine: objects, components and the current scene, with no rendering.
// A GameObject is a name, an active flag, a tag, a Transform and its components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object target)
		{
			GameObject.scene.Remove((GameObject)target);
		}
	}

	public class GameObject : Object
	{
		/// <summary>The objects of the scene now loaded; Find looks here, Instantiate adds here.</summary>
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; }

		/// <summary>A scene object; a prefab (inScene false) is kept out of the scene.</summary>
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			if (inScene)
				scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in scene)
				if (gameObject.activeSelf && gameObject.name == name)
					return gameObject;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Canvas : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Material : Object { }

	public class AudioClip : Object { }
}
