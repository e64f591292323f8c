// Stand-in for the Unity engine, which can't be had here: a plain scene of GameObjects and the members
// that src/ calls, no renderer or physics. What the engine and the device feed in (Time, Input, Screen)
// is set by whatever runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The loaded scene: what the host builds, in the order it joined.</summary>
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>What Destroy marked during the frame.</summary>
		internal static readonly List<Object> destroyed = new List<Object>();

		/// <summary>The frame's end, as the engine keeps it: what Destroy marked goes now.</summary>
		public static void EndFrame()
		{
			destroyed.ForEach(Object.DestroyImmediate);
			destroyed.Clear();
		}
	}

	public class Object
	{
		/// <summary>A new GameObject like the original (name, tag, scale) at that place, in the scene.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>As in the engine, the object goes only at the frame's end (Scene.EndFrame).</summary>
		public static void Destroy(Object obj)
		{
			Scene.destroyed.Add(obj);
		}

		/// <summary>Takes a component off its GameObject, or a GameObject out of the scene, at once.</summary>
		public static void DestroyImmediate(Object obj)
		{
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			if (obj is GameObject gameObject)
			{
				Scene.objects.Remove(gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		public string name;

		public string tag = "Untagged";

		public readonly Transform transform = new Transform();

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Scene.objects.Add(this);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Scene.objects.Find(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(o => o.tag == tag).ToArray();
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
		public static void print(object message)
		{
			Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
		}
	}

	public class Light : Component
	{
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class MeshCollider : Component
	{
		public bool isTrigger;
	}

	public class Mesh : Object
	{
		private Vector3[] points = new Vector3[0];

		public Vector3[] vertices
		{
			get { return (Vector3[]) points.Clone(); }
			set { points = (Vector3[]) value.Clone(); }
		}

		/// <summary>Normals are the renderer's: no vertex changes.</summary>
		public void RecalculateNormals()
		{
		}
	}

	/// <summary>No parents here, so the local and world values are one.</summary>
	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			Quaternion q = rotation;
			// v + 2w(u x v) + 2u x (u x v), u the rotation's vector part
			float tx = 2 * (q.y * z - q.z * y);
			float ty = 2 * (q.z * x - q.x * z);
			float tz = 2 * (q.x * y - q.y * x);
			position.x += x + q.w * tx + q.y * tz - q.z * ty;
			position.y += y + q.w * ty + q.z * tx - q.x * tz;
			position.z += z + q.w * tz + q.x * ty - q.y * tx;
		}

		/// <summary>Turns by those degrees about the object's own axes: z, then x, then y.</summary>
		public void Rotate(float x, float y, float z)
		{
			rotation = Multiply(rotation, Multiply(Multiply(Turn(0, y, 0), Turn(x, 0, 0)), Turn(0, 0, z)));
		}

		private static Quaternion Turn(float x, float y, float z)
		{
			double half = Math.PI / 360 * (x + y + z);
			float sin = (float) Math.Sin(half);
			return new Quaternion(x != 0 ? sin : 0, y != 0 ? sin : 0, z != 0 ? sin : 0, (float) Math.Cos(half));
		}

		private static Quaternion Multiply(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void Normalize()
		{
			float length = (float) Math.Sqrt(x * x + y * y + z * z);
			this = length > 1e-5f ? new Vector3(x / length, y / length, z / length) : new Vector3(0, 0, 0);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0, 1);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Floor(float f)
		{
			return (float) Math.Floor(f);
		}

		public static float Sin(float f)
		{
			return (float) Math.Sin(f);
		}
	}

	public static class Random
	{
		private static readonly System.Random source = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float) source.NextDouble() * (max - min);
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float time;
	}

	public enum KeyCode
	{
		None,
		Space
	}

	public static class Input
	{
		public static Vector3 acceleration;

		/// <summary>The key that went down this frame.</summary>
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Screen
	{
		public static int width;

		public static int height;
	}

	/// <summary>Kept in a small file in the working folder, so a later start reads what an earlier one saved.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, int> Read()
		{
			if (! File.Exists(file))
			{
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Read().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
