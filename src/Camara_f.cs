/*
 * Mouse-wheel zoom: scrolling forward lowers the camera's field of view by the axis value times
 * speed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Camara_f : MonoBehaviour
{
	public virtual void Update()
	{
		camera.fieldOfView -= Input.GetAxis("Mouse ScrollWheel") * speed;
	}

	public virtual void Main()
	{
	}

	public Camara_f()
	{
		speed = 1f;
	}

	public float speed;
}
