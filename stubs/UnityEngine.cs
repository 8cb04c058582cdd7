// Stand-in for the Unity engine: a scene as a list of objects, messages called by name, no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object exists) => exists != null;

		/// <summary>
		/// Removes a GameObject from the list at once and does nothing for a component, while Unity
		/// destroys either one at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			// The copy gets new components of the same types with default fields, a zero pose, and
			// is active, while Unity copies field values, the transform and the active state.
			original.components.ForEach(c => copy.Add((Component)Activator.CreateInstance(c.GetType())));
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		internal bool kept;

		public string tag;

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; } = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			scene.Add(this);
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			SetActive(activeSelf);
			return component;
		}

		// Wakes each component once, when it and its object are first active together.
		public void SetActive(bool value)
		{
			activeSelf = value;
			foreach (Component component in components.Where(c => value && !c.awake).ToList())
			{
				component.awake = true;
				// Only Awake is called, while Unity also sends OnEnable here and Start before the
				// first frame.
				component.Call("Awake");
			}
		}

		public void SendMessage(string methodName) => components.ToList().ForEach(c => c.Call(methodName));
	}

	public class Component : Object
	{
		internal bool awake;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();

		internal void Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; }
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z);

	public record struct Vector4(float x, float y, float z, float w);

	public record struct Quaternion(float x, float y, float z, float w);

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			GameObject.scene.RemoveAll(g => !g.kept);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public class RenderTexture : Object
	{
		public static RenderTexture active;
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public int renderQueue;

		public RenderTexture mainTexture;

		public void SetFloat(string name, float value) => values[name] = value;

		public float GetFloat(string name) => (float)values[name];

		public void SetVector(string name, Vector4 value) => values[name] = value;

		public Vector4 GetVector(string name) => (Vector4)values[name];
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = { };

		public Material sharedMaterial => sharedMaterials.FirstOrDefault();
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
			mat.mainTexture = source;
			RenderTexture.active = dest;
		}
	}

	public class Camera : Component
	{
		public RenderTexture targetTexture;

		public void Render()
		{
			RenderTexture frame = new RenderTexture();
			gameObject.components.ToList().ForEach(c => c.Call("OnRenderImage", frame, targetTexture));
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		float chosen;

		public float minValue;

		public float maxValue = 1f;

		public float value { get => Math.Clamp(chosen, minValue, maxValue); set => chosen = value; }
	}

	public class Button : MonoBehaviour
	{
	}
}
