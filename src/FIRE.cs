/*
 * Each Fire1 press spawns the projectile at this transform and sends it along the local forward
 * axis at speed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FIRE : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetButtonDown("Fire1"))
		{
			Rigidbody rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
			rigidbody.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
			// Without this, the new body starts inside the shooter's root collider and would hit
			// it at once.
			UnityEngine.Physics.IgnoreCollision(transform.root.collider, rigidbody.collider);
		}
	}

	public virtual void Main()
	{
	}

	public FIRE()
	{
		speed = 80f;
	}

	public Rigidbody projectile;

	public float speed;
}
