/*
 * Once the object's x passes 20.1, each frame moves it back to x = -25, so it loops across the
 * scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Clouds : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (! (transform.position.x <= 20.1f))
		{
			Vector3 _position_ = transform.position;
			_position_.x = - 25f;
			transform.position = _position_;
		}
	}
	
	public virtual void Main()
	{
	}
}
