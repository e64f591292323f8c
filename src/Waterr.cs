using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Waterr : MonoBehaviour
{
	public float speed = 1f;
	
	public float Height = 10f;
	
	private Vector3[] baseHeight;
	
	public bool useOriginal;
	
	public virtual  void Start()
	{
	}
	
	public virtual  void Update()
	{
		// The vertices are copied only on the first frame, so waves always build from the rest
		// shape rather than stacking.
		Mesh mesh = ((MeshFilter) GetComponent(typeof(MeshFilter))).mesh;
		// constrói um array vazio de mesmo tamanho do ArraYy original:
		if (baseHeight == null)
		{
			baseHeight = mesh.vertices;
		}
		Vector3[] vertices = new Vector3[baseHeight.Length];
		print(vertices.Length);
		// vira um array com o tamanho de baseHeight:
		int vertex;
		Vector3 vert;
		for (vertex = 0; vertex < vertices.Length; vertex++)
		{
			// move os vertices para cima:
			vert = baseHeight[vertex];
			if (useOriginal)
			{
				// The phase is the sum of the coordinates, so vertices at different positions rise
				// at different times.
				vert.y = vert.y + Mathf.Sin(Time.time * speed + baseHeight[vertex].x + baseHeight[vertex].y + baseHeight[vertex].z) * Height;
			}
			else
			{
				// Two half-height waves combine into one rolling surface whose peak never exceeds
				// Height.
				vert.y = vert.y + (Mathf.Sin(Time.time * speed + baseHeight[vertex].x + baseHeight[vertex].y) * (Height * 0.5f) + Mathf.Sin(Time.time * speed + baseHeight[vertex].z + baseHeight[vertex].y) * (Height * 0.5f));
			}
			vertices[vertex] = vert;
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
		// DestroyImmediate takes the old collider off at once, so the lookup finds none and a fresh
		// trigger is added every frame.
		UnityEngine.Object.DestroyImmediate((MeshCollider) GetComponent(typeof(MeshCollider)));
		MeshCollider meshCollider = (MeshCollider) GetComponent(typeof(MeshCollider));
		if (meshCollider == null)
		{
			meshCollider = (MeshCollider) gameObject.AddComponent(typeof(MeshCollider));
			meshCollider.isTrigger = true;
		}
	}
	
	public virtual  void Main()
	{
	}
}
