/*
 * Animates a water mesh each frame and tips its surface by a tilt value. testeee is smoothed into
 * rotacao, which bends the mesh along x, and it also drives the wave speed through aceleracao and
 * the diminu latch; a GUIText shows both numbers. The vertices captured on the first frame are the
 * base for each frame's waves and bends, and the collider is then rebuilt as a trigger.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Waterr1 : MonoBehaviour
{
	public float speed = 2f;
	
	public float Height = 0.5f;
	
	private Vector3[] baseHeight;
	
	public bool useOriginal;
	
	public float temp;
	
	public float zika;
	
	public int qualxy;
	
	public GameObject water;
	
	public float balanceamento;
	
	public float inicio;
	
	public float rotacao;
	
	public Vector3 rotacao2;
	// Text //
	public GUIText texto;
	// motor //
	public float xAce;
	
	public float smoo;
	
	public float novoInicio;
	
	public float aceleracao;
	
	public float testeee;
	
	public bool diminu;
	
	public float contSpeed;
	
	public virtual  void Start()
	{
		diminu = false;
		smoo = 1f;
		// Texto //
		inicio = 0;
		temp = 0;
		xAce = 0;
	}
	
	public virtual  void Update()
	{
		rotacao2 = Input.acceleration;
		rotacao2.Normalize();
		// Smoothed toward testeee and clamped to ±0.08, so rotacao stays within -0.8 to 0.8.
		xAce = Mathf.Lerp(xAce, testeee, smoo * Time.deltaTime);
		xAce = Mathf.Clamp(xAce, - 0.08f, 0.08f);
		rotacao = xAce * 10f;
		if (! diminu)
		{
			if (! (aceleracao < 0))
			{
			}
			else
			{
				// Uses last frame's aceleracao, because it is updated below; for example, -0.01
				// gives speed 2 + 1.5 = 3.5.
				speed = 2f - aceleracao * 150;
			}
		}
		else
		{
			// Once diminu is set, speed falls by 1 per second; nothing in this class sets it back
			// to false.
			speed = speed - Time.deltaTime * 1;
		}
		aceleracao = testeee;
		// When testeee rises above novoInicio, diminu latches on and the threshold creeps up by
		// 0.01 per second.
		if (! (testeee <= novoInicio))
		{
			diminu = true;
			novoInicio = novoInicio + Time.deltaTime * 0.01f;
		}
		if (! (testeee >= novoInicio))
		{
		}
		texto.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("aceleração : ", aceleracao), " speed : "), speed);
		balanceamento = - rotacao;
		Mesh mesh = ((MeshFilter) GetComponent(typeof(MeshFilter))).mesh;
		// constrói um array vazio de mesmo tamanho do ArraYy original:
		if (baseHeight == null)
		{
			// Captured only once, so each frame starts from the same base and the waves do not
			// build up.
			baseHeight = mesh.vertices;
		}
		Vector3[] vertices = new Vector3[baseHeight.Length];
		// vira um array com o tamanho de baseHeight:
		int vertex;
		Vector3 vert;
		for (vertex = 0; vertex < vertices.Length; vertex++)
		{
			// move os vertices para cima:
			vert = baseHeight[vertex];
			if (useOriginal)
			{
				vert.y = vert.y + Mathf.Sin(Time.time * speed + baseHeight[vertex].x + baseHeight[vertex].y + baseHeight[vertex].z) * Height;
			}
			else
			{
				vert.y = vert.y + (Mathf.Sin(Time.time * speed + baseHeight[vertex].x + baseHeight[vertex].y) * (Height * 0.5f) + Mathf.Sin(Time.time * speed + baseHeight[vertex].z + baseHeight[vertex].y) * (Height * 0.5f));
			}
			if (Input.GetKeyDown(KeyCode.Space))
			{
				print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("X: ", vertices[qualxy].x), " Z : "), vertices[qualxy].z));
				vertices[qualxy].y = 2;
			}
			vertices[vertex] = vert;
			// The vertex at index qualxy is pinned to height 2; qualxy must be below the vertex
			// count.
			if (vertex == qualxy)
			{
				vertices[vertex].y = 2;
			}
			// Bands by x apply only for x ≥ -5. Each band rebuilds from vert, so a later match
			// replaces an earlier one: at x = 1.1, the x > 1 bend is replaced by the 0.8 to 1.2
			// band.
			if (! (vertices[vertex].x < - 5))
			{
				if (! (vertices[vertex].x <= 1))
				{
					if (! (rotacao >= 0))
					{
						// balanceamento is -rotacao, so with x = 3, rotacao 0.5 and inicio 0 the
						// lift is 9 × 0.5 + 1.5 = 6.
						vertices[vertex] = new Vector3(vert.x, vert.y + vert.x * vert.x * rotacao - inicio - balanceamento * 3, vert.z);
					}
					else
					{
						vertices[vertex] = new Vector3(vert.x, vert.y + vert.x * vert.x * rotacao - inicio - balanceamento * 3, vert.z);
					}
				}
				if (! (vertices[vertex].x >= - 1))
				{
					if (! (rotacao >= 0))
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - vert.x * vert.x * rotacao - inicio + balanceamento * 1f, vert.z);
					}
					else
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - vert.x * vert.x * rotacao - inicio + balanceamento * 1f, vert.z);
					}
				}
				if (vertices[vertex].x == 0)
				{
					if (! (rotacao >= 0))
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio * 2.1f - balanceamento, vert.z);
					}
					else
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio * 2.1f - balanceamento, vert.z);
					}
				}
				if (! (vertices[vertex].x < 0.8f) && ! (vertices[vertex].x > 1.2f))
				{
					if (! (rotacao >= 0))
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio - balanceamento * 4, vert.z);
					}
					else
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio - balanceamento * 4, vert.z);
					}
				}
				if (! (vertices[vertex].x > - 0.8f) && ! (vertices[vertex].x < - 1.2f))
				{
					if (! (rotacao >= 0))
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio * 3f + balanceamento * 2, vert.z);
					}
					else
					{
						vertices[vertex] = new Vector3(vert.x, vert.y - inicio * 3f + balanceamento * 2, vert.z);
					}
				}
			}
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
		// Removing the collider at once makes the lookup return null, so a new trigger collider is
		// added every frame after the vertices change.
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
