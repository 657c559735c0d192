/*
 * Fades a logo GUI texture through three stages held in gameFlow. It rises from transparent to
 * half alpha at 0.2 per second, holds for two seconds, then fades at 0.01 per second.
 */
using UnityEngine;

[System.Serializable]
public class alpha : MonoBehaviour {
	
	public int gameFlow;
	public float gameFlow1Time;
	
	public GameObject logoGUI;
	public alpha () {}
	public virtual void Start () {
		float col = 0;
		
		
		Color colors = logoGUI.guiTexture.color;
		
		colors.a = col;
		logoGUI.guiTexture.color = colors;
		
		gameFlow = 0;
		gameFlow1Time = 0;
	}
	public virtual void Update () {
		if (gameFlow == 0) {
			float col2 = logoGUI.guiTexture.color.a + 0.2F*Time.deltaTime;
			
			Color Alpha = logoGUI.guiTexture.color;
			Alpha.a = col2;
			logoGUI.guiTexture.color = Alpha;
			// Starting from the zero alpha set in Start, reaching 0.5 takes about 2.5 seconds.
			if (logoGUI.guiTexture.color.a>=0.5F) gameFlow = 1;
		} else if (gameFlow == 1) {
			gameFlow1Time = gameFlow1Time+1*Time.deltaTime;
			if (gameFlow1Time>=2) gameFlow = 2;
		} else if (gameFlow == 2) {
			float col2 = logoGUI.guiTexture.color.a - 0.01F*Time.deltaTime;
			
			Color Alpha = logoGUI.guiTexture.color;
			Alpha.a = col2;
			logoGUI.guiTexture.color = Alpha;
		}
	}
}
