// Stand-in for the Unity engine (not served by any registry): the live objects of a level and the
// components that the game's scripts use, plus what the host in example/ needs to drive them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		/// <summary>
		/// The live objects of the loaded level in the order they were made; the host empties it when
		/// a level loads and drops the destroyed objects after each frame.
		/// </summary>
		public static List<GameObject> m_oLive = new List<GameObject>();
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool m_bDestroyed;
		private List<Component> m_oComponents = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			m_oLive.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			m_oComponents.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in m_oComponents)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}
		public static GameObject Find(string name)
		{
			return m_oLive.Find(o => o.name == name);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return m_oLive.FindAll(o => o.tag == tag).ToArray();
		}
		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}
		/// <summary>
		/// Calls the method of that name, private or not, on every script of this object; one that
		/// takes a parameter gets the value.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in m_oComponents.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component
	{
		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}
		public GUIText guiText
		{
			get { return gameObject.GetComponent<GUIText>(); }
		}
		/// <summary>
		/// The object is gone once the frame is over.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.m_bDestroyed = true;
		}
	}

	public class Renderer : Component
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class GUIText : Component
	{
		public string text = string.Empty;
		public Material material = new Material();
		public bool enabled = true;
	}

	/// <summary>
	/// A box of m_oSize around the object's position; the host tells two objects when theirs begin
	/// to overlap.
	/// </summary>
	public class Collider2D : Component
	{
		public Vector3 m_oSize = new Vector3(1, 1, 0);
	}
}
