/*
 * Three buttons pick texture type 1, 2 or 3 and write it to all five slot values in Variable at
 * once. Every TextureSlot component then switches to the same set on its next Update.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Buttons_texture : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(580, 140, 60, 20), "Type 1"))
		{
			Variable.One = 1;
			Variable.Two = 1;
			Variable.Three = 1;
			Variable.Four = 1;
			Variable.Five = 1;
		}
		else if (GUI.Button(new Rect(580, 180, 60, 20), "Type 2"))
		{
			Variable.One = 2;
			Variable.Two = 2;
			Variable.Three = 2;
			Variable.Four = 2;
			Variable.Five = 2;
		}
		else if (GUI.Button(new Rect(580, 220, 60, 20), "Type 3"))
		{
			Variable.One = 3;
			Variable.Two = 3;
			Variable.Three = 3;
			Variable.Four = 3;
			Variable.Five = 3;
		}
	}

	public virtual void Main()
	{
	}
}
