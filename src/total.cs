/*
 * Shows the saved total distance, first storing "0" when none is stored. The text fades with
 * GameFinish.sec as the start screen's countdown runs.
 */
using UnityEngine;

[System.Serializable]
public class total : MonoBehaviour {
	
	// Use this for initialization
	public total () {}
	public virtual void Start () {
		
		
		if (PlayerPrefs.GetString("total") == string.Empty) PlayerPrefs.SetString("total","0");
		PlayerPrefs.Save();
		guiText.text = "Total Distance\n"+PlayerPrefs.GetString("total")+" m";
		guiText.fontSize = Screen.width/35;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		float col = GameFinish.sec;
		
		Color Alpha = guiText.color;
		Alpha.a = col;
		guiText.color = Alpha;
	}
}
