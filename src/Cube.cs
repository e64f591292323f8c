/*
 * Moves the object around a rectangle in its local y-z plane, one edge at a time: toward z -2, up
 * to y 2, toward z 2, then down to y 0, and repeats. direcao holds the current edge, 0 to 3, and
 * switches once the position passes that edge's bound.
 */
using System;
using UnityEngine;

[Serializable]
public class Cube : MonoBehaviour
{
	public float speed;
	
	public int direcao;
	
	public float time;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		time = time + Time.deltaTime * 1;
		// Logs the local position every frame.
		print(transform.localPosition);
		if (! (transform.localPosition.z < - 2f) && direcao == 0)
		{
			transform.Translate(0, 0, - speed * Time.deltaTime);
		}
		else
		{
			if (! (transform.localPosition.z > - 2f))
			{
				direcao = 1;
			}
		}
		if (! (transform.localPosition.y > 2f) && direcao == 1)
		{
			transform.Translate(0, speed * Time.deltaTime, 0);
		}
		else
		{
			if (! (transform.localPosition.y <= 2f))
			{
				direcao = 2;
			}
		}
		if (! (transform.localPosition.z > 2f) && direcao == 2)
		{
			transform.Translate(0, 0, speed * Time.deltaTime);
		}
		else
		{
			if (! (transform.localPosition.z <= 2f))
			{
				direcao = 3;
			}
		}
		if (! (transform.localPosition.y < 0) && direcao == 3)
		{
			transform.Translate(0, - speed * Time.deltaTime, 0);
		}
		else
		{
			if (! (transform.localPosition.y >= 0))
			{
				direcao = 0;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
