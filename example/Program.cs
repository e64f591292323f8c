// Plays the host's part for the scripts in src/, on the stand-in in stubs/: builds the scene in code,
// calls Start once on each script, then reads lines from standard input until it ends:
//   OBJECT METHOD ARG   the phone side's message: METHOD, with the text ARG, on the scripts of OBJECT
//   tilt X Y Z          the device's acceleration from then on
//   key NAME            that key is down during the next frame
//   frames N            N frames of 1/60 s, then what the scripts changed
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
List<MonoBehaviour> scripts = new List<MonoBehaviour>();
Screen.width = 800;
Screen.height = 480;
Time.deltaTime = 1f / 60;

GameObject anjo = Place("anjo", "anjo", 0, 1, 0);
GameObject mo = Place("mo", "mo", 0, -1, 2);
GameObject cenario = Place("cenario", "cenario", 0, 0, 5);
GameObject raio1 = Place("raio1", "raio", -2, 3, 1);
GameObject raio2 = Place("raio2", "raio", 2, 3, 1);
GameObject all = Place("all", "Untagged", 0, 0, 0);
Attach<Controle>("Controle").all = all;
MouseLook look = Attach<MouseLook>("Camera");
Clouds cloud = Attach<Clouds>("Cloud");
cloud.transform.position = new Vector3(20.5f, 6, 10);
Cube cube = Attach<Cube>("Cube");
cube.speed = 2;
GameObject particula = Place("particula", "particula", 0, 0, 0);
UnityEngine.Object.DestroyImmediate(particula);
Attach<Particles>("Particles").particles = particula;
Waterr water = Attach<Waterr>("Water");
water.useOriginal = true;
water.Height = 0.5f;
Mesh waterMesh = Grid();
((MeshFilter) water.gameObject.AddComponent(typeof(MeshFilter))).mesh = waterMesh;
Waterr1 water1 = Attach<Waterr1>("Water1");
Mesh water1Mesh = Grid();
((MeshFilter) water1.gameObject.AddComponent(typeof(MeshFilter))).mesh = water1Mesh;
GUIText texto = (GUIText) new GameObject("Texto").AddComponent(typeof(GUIText));
water1.texto = texto;
water1.water = water1.gameObject;
water1.testeee = -0.01f;
water1.novoInicio = 0;
water1.qualxy = 0;
foreach (MonoBehaviour script in scripts)
{
	Call(script, "Start");
}

KeyCode key = KeyCode.None;
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 4 && words[0] == "tilt")
	{
		Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
	}
	else if (words.Length == 2 && words[0] == "key")
	{
		key = Enum.Parse<KeyCode>(words[1]);
	}
	else if (words.Length == 2 && words[0] == "frames")
	{
		for (int frame = int.Parse(words[1]); frame > 0; frame--)
		{
			Time.time += Time.deltaTime;
			Input.keyDown = key;
			key = KeyCode.None;
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Update");
			}
			Scene.EndFrame();
		}
		foreach (GameObject o in new[] { anjo, mo, cenario, raio1, raio2, all, look.gameObject, cloud.gameObject, cube.gameObject })
		{
			Quaternion r = o.transform.rotation;
			Console.WriteLine($"{o.name}: position {o.transform.position} scale {o.transform.localScale} rotation ({r.x}, {r.y}, {r.z}, {r.w})");
		}
		Console.WriteLine($"Particles: {GameObject.FindGameObjectsWithTag("particula").Length} spawned");
		Console.WriteLine($"Water: vertex 0 height {waterMesh.vertices[0].y}");
		Console.WriteLine($"Water1: vertex 0 height {water1Mesh.vertices[0].y}");
		Console.WriteLine($"Texto: {texto.text}");
	}
	else if (words.Length == 3)
	{
		// As Unity's SendMessage: the public method of that name on each script of the named object.
		foreach (MonoBehaviour script in scripts.FindAll(s => s.gameObject.name == words[0]))
		{
			Call(script, words[1], words[2]);
		}
	}
	else if (words.Length > 0)
	{
		Console.WriteLine($"? {line}");
	}
}

GameObject Place(string name, string tag, float x, float y, float z)
{
	GameObject o = new GameObject(name);
	o.tag = tag;
	o.transform.position = new Vector3(x, y, z);
	return o;
}

T Attach<T>(string name) where T : MonoBehaviour
{
	T script = (T) new GameObject(name).AddComponent(typeof(T));
	scripts.Add(script);
	return script;
}

void Call(MonoBehaviour script, string method, params object[] args)
{
	script.GetType().GetMethod(method)?.Invoke(script, args);
}

// A flat grid, x and z from -5 to 5, one unit apart.
Mesh Grid()
{
	List<Vector3> vertices = new List<Vector3>();
	for (int z = -5; z <= 5; z++)
	{
		for (int x = -5; x <= 5; x++)
		{
			vertices.Add(new Vector3(x, 0, z));
		}
	}
	return new Mesh { vertices = vertices.ToArray() };
}
