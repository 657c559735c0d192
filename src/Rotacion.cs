/*
 * Spins the object about its Y axis at speed degrees per second, scaled by frame time.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Rotacion : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0f, speed * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}

	public Rotacion()
	{
		speed = 1f;
	}

	public float speed;
}
