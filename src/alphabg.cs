/*
 * Reveals this GUI texture as GameFinish.sec counts down, using alpha 1 minus sec.
 */
using UnityEngine;

[System.Serializable]
public class alphabg : MonoBehaviour {
	
	public GameObject logoGUI;
	public alphabg () {}
	public virtual void Start () {
		
	}
	public virtual void Update () {
		float col2 = 1-GameFinish.sec;
		
		Color Alpha = guiTexture.color;
		Alpha.a = col2;
		guiTexture.color = Alpha;
	}
}
