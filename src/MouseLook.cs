/*
 * Turns the object toward a touch point that arrives as strings. recebeX and recebeY store the
 * coordinates and perform picks the mode. Update applies mode 1 each frame, rotating in proportion
 * to the point's offset from the screen centre. After each turn, the x and y components of the
 * world rotation quaternion are clamped near the values saved at Start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MouseLook : MonoBehaviour
{
	public float sensitivy;
	
	public float alturaTela;
	
	public float larguraTela;
	
	public Vector3 limitesCam;
	
	public int xTouch;
	
	public int yTouch;
	
	public int execute;
	
	public virtual void Start()
	{
		// define a sensitividade:
		sensitivy = 400;
		// Obtém as dimensões da tela:
		alturaTela = Screen.height;
		larguraTela = Screen.width;
		// guarda a rotação inicial:
		limitesCam.x = transform.rotation.x;
		// These are quaternion components, not Euler angles; the clamps in MoveCamera compare
		// against them directly.
		limitesCam.y = transform.rotation.y;
		limitesCam.z = transform.rotation.z;
	}
	
	public virtual void Update()
	{
		if (execute == 1)
		{
			MoveCamera("1");
		}
		if (execute == 2)
		{
			MoveCamera("2");
		}
	}
	
	public virtual  void recebeX(string x)
	{
		// Parses the text as a float and keeps the whole part, so "412.7" becomes 412.
		xTouch = (int) Mathf.Floor(UnityBuiltins.parseFloat(x));
	}
	
	public virtual  void recebeY(string y)
	{
		yTouch = (int) Mathf.Floor(UnityBuiltins.parseFloat(y));
	}
	
	public virtual  void perform(string mode)
	{
		if (mode == "1")
		{
			execute = 1;
		}
		if (mode == "2")
		{
			execute = 2;
		}
	}
	
	public virtual  void MoveCamera(string mode)
	{
		if (mode == "1")
		{
			// A touch at the screen centre gives no turn; on a 1000-pixel-high screen, yTouch 600
			// gives (600 - 500) / 400 = 0.25 degrees per frame about x.
			transform.Rotate(1 * (yTouch - alturaTela / 2) / sensitivy, 1 * (xTouch - larguraTela / 2) / sensitivy, 0);
			Quaternion _localRotation_ = transform.localRotation;
			_localRotation_.z = 0;
			transform.localRotation = _localRotation_;
			// Keeps rotation.y between limitesCam.y - 0.2 and limitesCam.y + 0.1, and x within 0.1
			// either side of its start.
			if (! (transform.rotation.y < limitesCam.y + 0.1f))
			{
				Quaternion _rotation_ = transform.rotation;
				_rotation_.y = limitesCam.y + 0.1f;
				transform.rotation = _rotation_;
			}
			if (! (transform.rotation.y > limitesCam.y - 0.2f))
			{
				Quaternion _rotation_2 = transform.rotation;
				_rotation_2.y = limitesCam.y - 0.2f;
				transform.rotation = _rotation_2;
			}
			if (! (transform.rotation.x < limitesCam.x + 0.1f))
			{
				Quaternion _rotation_3 = transform.rotation;
				_rotation_3.x = limitesCam.x + 0.1f;
				transform.rotation = _rotation_3;
			}
			if (! (transform.rotation.x > limitesCam.x - 0.1f))
			{
				Quaternion _rotation_4 = transform.rotation;
				_rotation_4.x = limitesCam.x - 0.1f;
				transform.rotation = _rotation_4;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
