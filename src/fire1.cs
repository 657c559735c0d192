/*
 * On any collision, this object destroys itself and loads the page1 scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fire1 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter()
	{
		UnityEngine.Object.Destroy(gameObject);
		Application.LoadLevel("page1");
	}

	public virtual void Main()
	{
	}
}
