/*
 * Spawns one particles copy per frame for the first 16 frames, stepping x from -8 to 7, with
 * random heights from -2 to 5 after the first.
 */
using System;
using UnityEngine;

[Serializable]
public class Particles : MonoBehaviour
{
	public GameObject particles;
	
	public int limite;
	
	public Vector3 born;
	
	public virtual void Start()
	{
		born = new Vector3(- 8f, 0, - 7.5f);
		limite = 0;
	}
	
	public virtual void Update()
	{
		if (limite <= 15)
		{
			Instantiate(particles, born, transform.rotation);
			born.x = born.x + 1;
			born.y = UnityEngine.Random.Range(- 2f, 5f);
			limite = limite + 1;
		}
	}
	
	public virtual void Main()
	{
	}
}
