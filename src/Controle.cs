/*
 * Drives a back-and-forth scene: each frame the object tagged anjo, the one tagged mo, the one
 * tagged cenario and the first two tagged raio slide along their local x and grow or shrink, each
 * at its own rate derived from velo. The travel direction lado flips whenever anjo's local x gets
 * more than 4 units from where it stood at Start, so the group swings about that point. While
 * acelerometro is 1, smoothed device tilt becomes a small rotation of all; otherwise that rotation
 * is zeroed. rotDevice, moveBack and trocaLado take string commands that set the tilt mode, the
 * speed and the mirrored side.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Controle : MonoBehaviour
{
	public GameObject back1;
	
	public GameObject back2;
	
	public GameObject back3;
	
	public GameObject back4;
	
	public GameObject back5;
	
	public GameObject all;
	
	public Light luz;
	
	/// <summary>
	/// Only index 1 is used: anjo's local x at Start, the centre of its swing.
	/// </summary>
	public float[] posIniciais = new float[10];
	
	public int lamp;
	
	/// <summary>
	/// Travel direction: 2 moves the group toward +x and grows it, 1 moves it toward -x and shrinks
	/// it.
	/// </summary>
	public int lado;
	
	/// <summary>
	/// Base speed in units per second; moveBack sets it, and 0 stops all movement.
	/// </summary>
	public float velo;
	
	public Vector3 rotacao2;
	
	public float xAce;
	
	public float yAce;
	
	/// <summary>
	/// Multiplier for deltaTime in the tilt Lerp; with 1, each frame closes a deltaTime fraction of
	/// the gap to the new reading.
	/// </summary>
	public float smoo;
	
	public Vector2 rotacao;
	
	public float testeee;
	
	/// <summary>
	/// 1 applies tilt to all; any other value, such as the 2 set by rotDevice, resets its x and y
	/// rotation components.
	/// </summary>
	public int acelerometro;
	
	public virtual void Start()
	{
		// Starts on the side last stored by trocaLado, or 1 if none was stored.
		lado = PlayerPrefs.GetInt("lado", 1);
		velo = 0.3f;
		lamp = 1;
		smoo = 1f;
		acelerometro = 1;
		// An object tagged anjo must exist when Start runs; the swing limits in Update are
		// measured from this value.
		posIniciais[1] = GameObject.FindWithTag("anjo").transform.localPosition.x;
	}
	
	public virtual void Update()
	{
		if (acelerometro == 1)
		{
			rotacao2 = Input.acceleration;
			rotacao2.Normalize();
			// The filtered value moves a deltaTime share of the way toward the reading, then the
			// clamp keeps it tiny: at 60 fps, going from 0 toward 1, it moves about 0.017 per
			// frame and stops at 0.08.
			xAce = Mathf.Lerp(xAce, rotacao2.x, smoo * Time.deltaTime);
			xAce = Mathf.Clamp(xAce, - 0.08f, 0.08f);
			// The -0.5 offset shifts the target, so a reading of y = -0.5 aims at 0; the result
			// stays within -0.1 to 0.04.
			yAce = Mathf.Lerp(yAce, - rotacao2.y - 0.5f, smoo * Time.deltaTime);
			yAce = Mathf.Clamp(yAce, - 0.1f, 0.04f);
			rotacao.x = xAce * 1f;
			rotacao.y = yAce * 1f;
			// The smoothed values go straight into the quaternion's y and x components, not into
			// Euler angles, so values near zero keep the rotation close to identity.
			Quaternion _localRotation_ = all.transform.localRotation;
			_localRotation_.y = rotacao.x;
			all.transform.localRotation = _localRotation_;
			Quaternion _localRotation_2 = all.transform.localRotation;
			_localRotation_2.x = rotacao.y;
			all.transform.localRotation = _localRotation_2;
		}
		else
		{
			// Outside tilt mode those two components are zeroed every frame, which keeps all
			// level.
			Quaternion _localRotation_3 = all.transform.localRotation;
			_localRotation_3.y = 0;
			all.transform.localRotation = _localRotation_3;
			Quaternion _localRotation_4 = all.transform.localRotation;
			_localRotation_4.x = 0;
			all.transform.localRotation = _localRotation_4;
		}
		// Ping-pong: with a start x of 0, lado 2 carries anjo toward +x until x > 4, then lado 1
		// carries it toward -x until x < -4, and so on; reaching exactly 4 does not flip it.
		if (lado == 2)
		{
			if (! (GameObject.FindWithTag("anjo").transform.localPosition.x <= posIniciais[1] + 4f))
			{
				lado = 1;
			}
		}
		if (lado == 1)
		{
			if (! (GameObject.FindWithTag("anjo").transform.localPosition.x >= posIniciais[1] - 4f))
			{
				lado = 2;
			}
		}
		if (lado == 2)
		{
			// In direction 2 a zero speed skips the movement; direction 1 returns early instead,
			// which also ends Update.
			if (velo == 0)
			{
			}
			else
			{
				// Each object moves at an offset from velo. At velo 0.3 that is mo 0.45, anjo 0.3,
				// cenario 0.08 and each raio 0.52 units per second; at velo 0.1, cenario's 0.1 -
				// 0.22 is negative, so it moves the other way.
				GameObject.FindWithTag("mo").transform.Translate((velo + 0.15f) * Time.deltaTime * 1, 0, 0);
				Vector3 _localScale_ = GameObject.FindWithTag("mo").transform.localScale;
				// Scale x and z grow by velo/40 per second for mo, velo/50 for anjo and velo/42
				// for each raio; direction 1 subtracts the same amounts, so equal time each way
				// brings them back to size.
				_localScale_.x = GameObject.FindWithTag("mo").transform.localScale.x + Time.deltaTime * (velo / 40);
				GameObject.FindWithTag("mo").transform.localScale = _localScale_;
				
				Vector3 _localScale_2 = GameObject.FindWithTag("mo").transform.localScale;
				_localScale_2.z = GameObject.FindWithTag("mo").transform.localScale.z + Time.deltaTime * (velo / 40);
				GameObject.FindWithTag("mo").transform.localScale = _localScale_2;
				GameObject.FindWithTag("anjo").transform.Translate(velo * Time.deltaTime * 1, 0, 0);
				Vector3 _localScale_3 = GameObject.FindWithTag("anjo").transform.localScale;
				_localScale_3.x = GameObject.FindWithTag("anjo").transform.localScale.x + Time.deltaTime * (velo / 50);
				GameObject.FindWithTag("anjo").transform.localScale = _localScale_3;
				Vector3 _localScale_4 = GameObject.FindWithTag("anjo").transform.localScale;
				_localScale_4.z = GameObject.FindWithTag("anjo").transform.localScale.z + Time.deltaTime * (velo / 50);
				GameObject.FindWithTag("anjo").transform.localScale = _localScale_4;
				GameObject.FindWithTag("cenario").transform.Translate((velo - 0.22f) * Time.deltaTime * 1, 0, 0);
				// At least two objects tagged raio must exist; the lookup is repeated for each
				// use.
				GameObject.FindGameObjectsWithTag("raio")[0].transform.Translate((velo + 0.22f) * Time.deltaTime * 1, 0, 0);
				Vector3 _localScale_5 = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale;
				_localScale_5.x = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale.x + Time.deltaTime * (velo / 42);
				GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale = _localScale_5;
				Vector3 _localScale_6 = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale;
				_localScale_6.z = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale.z + Time.deltaTime * (velo / 42);
				GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale = _localScale_6;
				GameObject.FindGameObjectsWithTag("raio")[1].transform.Translate((velo + 0.22f) * Time.deltaTime * 1, 0, 0);
				Vector3 _localScale_7 = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale;
				_localScale_7.x = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale.x + Time.deltaTime * (velo / 42);
				GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale = _localScale_7;
				Vector3 _localScale_8 = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale;
				_localScale_8.z = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale.z + Time.deltaTime * (velo / 42);
				GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale = _localScale_8;
			}
		}
		else
		{
			if (velo == 0)
			{
				return ;
			}
			// Mirror of the branch above: same rates with the sign flipped, moving toward -x and
			// shrinking.
			GameObject.FindWithTag("mo").transform.Translate(- (velo + 0.15f) * Time.deltaTime * 1, 0, 0);
			Vector3 _localScale_9 = GameObject.FindWithTag("mo").transform.localScale;
			_localScale_9.x = GameObject.FindWithTag("mo").transform.localScale.x - Time.deltaTime * (velo / 40);
			GameObject.FindWithTag("mo").transform.localScale = _localScale_9;
			
			Vector3 _localScale_10 = GameObject.FindWithTag("mo").transform.localScale;
			_localScale_10.z = GameObject.FindWithTag("mo").transform.localScale.z - Time.deltaTime * (velo / 40);
			GameObject.FindWithTag("mo").transform.localScale = _localScale_10;
			GameObject.FindWithTag("anjo").transform.Translate(- velo * Time.deltaTime * 1, 0, 0);
			Vector3 _localScale_11 = GameObject.FindWithTag("anjo").transform.localScale;
			_localScale_11.x = GameObject.FindWithTag("anjo").transform.localScale.x - Time.deltaTime * (velo / 50);
			GameObject.FindWithTag("anjo").transform.localScale = _localScale_11;
			Vector3 _localScale_12 = GameObject.FindWithTag("anjo").transform.localScale;
			_localScale_12.z = GameObject.FindWithTag("anjo").transform.localScale.z - Time.deltaTime * (velo / 50);
			GameObject.FindWithTag("anjo").transform.localScale = _localScale_12;
			GameObject.FindWithTag("cenario").transform.Translate(- (velo - 0.22f) * Time.deltaTime * 1, 0, 0);
			GameObject.FindGameObjectsWithTag("raio")[0].transform.Translate(- (velo + 0.22f) * Time.deltaTime * 1, 0, 0);
			Vector3 _localScale_13 = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale;
			_localScale_13.x = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale.x - Time.deltaTime * (velo / 42);
			GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale = _localScale_13;
			Vector3 _localScale_14 = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale;
			_localScale_14.z = GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale.z - Time.deltaTime * (velo / 42);
			GameObject.FindGameObjectsWithTag("raio")[0].transform.localScale = _localScale_14;
			GameObject.FindGameObjectsWithTag("raio")[1].transform.Translate(- (velo + 0.22f) * Time.deltaTime * 1, 0, 0);
			Vector3 _localScale_15 = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale;
			_localScale_15.x = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale.x - Time.deltaTime * (velo / 42);
			GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale = _localScale_15;
			Vector3 _localScale_16 = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale;
			_localScale_16.z = GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale.z - Time.deltaTime * (velo / 42);
			GameObject.FindGameObjectsWithTag("raio")[1].transform.localScale = _localScale_16;
		}
	}
	
	/// <summary>
	/// Only "1" and "2" change the mode; any other string is ignored.
	/// </summary>
	public virtual  void rotDevice(string rot)
	{
		if (rot == "1")
		{
			acelerometro = 1;
		}
		if (rot == "2")
		{
			acelerometro = 2;
		}
	}
	
	/// <summary>
	/// Maps speed0 to speed4 onto 0, 0.1, 0.3, 0.6 and 1.5; any other string keeps the current
	/// speed.
	/// </summary>
	public virtual  void moveBack(string back)
	{
		if (back == "speed0")
		{
			velo = 0;
		}
		if (back == "speed1")
		{
			velo = 0.1f;
		}
		if (back == "speed2")
		{
			velo = 0.3f;
		}
		if (back == "speed3")
		{
			velo = 0.6f;
		}
		if (back == "speed4")
		{
			velo = 1.5f;
		}
	}
	
	/// <summary>
	/// The parameter hides the field of the same name, so here only the mirroring of all and the
	/// stored preference change; the field reads the stored side again only in Start.
	/// </summary>
	public virtual  void trocaLado(string lado)
	{
		if (lado == "1")
		{
			// A scale x of 1 shows all as is; the -1 in the branch below mirrors it along x.
			Vector3 _localScale_ = all.transform.localScale;
			_localScale_.x = 1f;
			all.transform.localScale = _localScale_;
			PlayerPrefs.SetInt("lado", 1);
		}
		if (lado == "2")
		{
			Vector3 _localScale_2 = all.transform.localScale;
			_localScale_2.x = - 1f;
			all.transform.localScale = _localScale_2;
			PlayerPrefs.SetInt("lado", 2);
		}
	}
	
	public virtual void Main()
	{
	}
}
