/*
 * Each frame sets this renderer's main texture to one, two or three according to Variable.Four.
 * Values outside 1 to 3 change nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TextureSlot4 : MonoBehaviour
{
	public virtual void Update()
	{
		if(Variable.Four==1)
		{
			renderer.material.mainTexture = one;
		}
		else if(Variable.Four==2)
		{
			renderer.material.mainTexture = two;
		}
		else if(Variable.Four==3)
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
