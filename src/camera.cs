/*
 * While neither game-over flag is set, bobs this object on y. Above 7.1 it heads down, below 6.5
 * it heads up, and between them it keeps its last direction.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class camera : MonoBehaviour
{
	public virtual void Start()
	{
		walking = 1f;
	}

	public virtual void Update()
	{
		if (transform.position.y > 7.1f)
		{
			// Example: at y 7.5, walking = 0.2 * 3 = 0.6, so y falls 1.8 units per second.
			walking = 1f * Mathf.Abs(transform.position.y - 7.3f) * 3;
		}
		else if (transform.position.y < 6.5f)
		{
			walking = -1f * Mathf.Abs(transform.position.y - 6.3f) * 3;
		}
		
		if (RunnerController.gameover == false && trunBoom.gameover == false)
		{
			Vector3 vector = transform.position;
			vector.y = transform.position.y - walking * 3 * Time.deltaTime;
			transform.position = vector;
		}
	}

	public virtual void Main()
	{
	}

	public Transform cameras;

	public float walking;
}
