/*
 * Fills this GUIText with fixed text at start, and any touch on the screen loads the gameover
 * scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class words : MonoBehaviour
{
	public virtual void Start()
	{
		guiText.text = "兔兔在這場戰爭中，得到了100個兔兔\n兔兔在這場戰爭中，得到了100個兔兔\n兔兔在這場戰爭中，得到了100個兔兔\n兔兔在這場戰爭中，得到了100個兔兔\n兔兔在這場戰爭中，得到了100個兔兔\n";
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Application.LoadLevel("gameover");
		}
	}

	public virtual void Main()
	{
	}
}
