// Stand-in for the Unity engine, with only the members called here.
// No hierarchy: an object's children are its own components; localPosition is position.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3 (float x, float y, float z);

public record struct Quaternion (float x, float y, float z, float w);

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () => gameObject.GetComponent<T>();
	public T GetComponentInChildren<T> () => GetComponent<T>();
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {}

public class MeshRenderer : Behaviour {}

public class Camera : Behaviour {
	public float fieldOfView = 60f;
}

public class Animator : Behaviour {
	public List<string> triggers = new();
	/// <summary>
	/// Unity's Animator keeps no list of triggers; this stub records each trigger name so callers
	/// can read them back.
	/// </summary>
	public void SetTrigger (string name) => triggers.Add(name);
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 localPosition { get => position; set => position = value; }
}

public class GameObject {
	private List<Component> components = new();

	public GameObject (string name, params Type[] types) {
		foreach (Type type in types.Prepend(typeof(Transform))) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
		}
	}

	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public T GetComponentInChildren<T> () => GetComponent<T>();

	// As the engine calls Start and FixedUpdate.
	public void SendMessage (string methodName) {
		foreach (Component component in components) {
			// Unity logs an error when no component has the method; this stub silently skips it.
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
}
