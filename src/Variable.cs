/*
 * Holds static values read by several scripts: the selected animation number and the five
 * texture-slot types. Each starts at 1, which means idle_1 and texture type 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Variable : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
	
	[NonSerialized]
	public static int animacion = 1;
	
	[NonSerialized]
	public static int One = 1;
	
	[NonSerialized]
	public static int Two = 1;
	
	[NonSerialized]
	public static int Three = 1;
	
	[NonSerialized]
	public static int Four = 1;
	
	[NonSerialized]
	public static int Five = 1;

}
