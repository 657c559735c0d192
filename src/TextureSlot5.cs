/*
 * Each frame sets this renderer's main texture to one, two or three according to Variable.Five.
 * Any other value leaves the texture unchanged.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TextureSlot5 : MonoBehaviour
{
	public virtual void Update()
	{
		if (Variable.Five == 1)
		{
			renderer.material.mainTexture = one;
		}
		else if (Variable.Five == 2)
		{
			renderer.material.mainTexture = two;
		}
		else if (Variable.Five == 3)
		{
			renderer.material.mainTexture = three;
		}
	}

	public virtual void Main()
	{
	}

	public Texture one;

	public Texture two;

	public Texture three;
}
