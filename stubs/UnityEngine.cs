// A plain stand-in for the Unity engine, which can't run here: only what the scripts, the example
// and the tests call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661 // == and != are the engine's, Equals stays by reference
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || (ReferenceEquals(a, null) || a.destroyed) && (ReferenceEquals(b, null) || b.destroyed);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.transform.parent = parent;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (GameObject child in original.transform.Children())
			{
				Clone(child, copy.transform);
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				GameObject.scene.Remove(gameObject);
				foreach (GameObject child in gameObject.transform.Children())
				{
					Destroy(child);
				}
			}
			// The object is removed and marked at once here, while Unity destroys it only at the
			// end of the frame.
			obj.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Camera : Component
	{
		// The scene's first camera.
		public static Camera main
		{
			get
			{
				// Takes the first object in the scene list that has a Camera, ignoring tags; Unity
				// returns the first enabled camera tagged MainCamera.
				return GameObject.scene.Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);
			}
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		internal List<GameObject> Children()
		{
			return GameObject.scene.FindAll(child => child.transform.parent == this);
		}

		public Transform FindChild(string name)
		{
			// A missing child throws here, because Find gives null; Unity's FindChild returns null
			// instead.
			return Children().Find(child => child.name == name).transform;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(gameObject => gameObject.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method of that name, private ones too, on each component that has one.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, null);
				}
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Turns +z onto forward with +y kept up and no roll: a pitch about x, then a yaw about y.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = MathF.Atan2(forward.x, forward.z) / 2;
			float pitch = -MathF.Atan2(forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion(MathF.Cos(yaw) * MathF.Sin(pitch), MathF.Sin(yaw) * MathF.Cos(pitch),
			                      -MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed here; in Unity these give the current screen or window size.
		/// </summary>
		public const int width = 1920, height = 1080;
	}

	public enum EventType
	{
		MouseMove,
		MouseUp
	}

	public class Event
	{
		public static Event current;
		public Vector2 mousePosition;
		public EventType type;
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>
		/// Does nothing in this stub; Unity gives the next control this name so focus can be set by
		/// it.
		/// </summary>
		public static void SetNextControlName(string name)
		{
		}

		// A click: true for a MouseUp inside the rect.
		public static bool Button(Rect position, Texture image)
		{
			return Event.current.type == EventType.MouseUp && position.Contains(Event.current.mousePosition);
		}
	}
}
