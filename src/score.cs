using UnityEngine;
[System.Serializable]
public class score : MonoBehaviour {
	
	
	public static float times;
	
	// Use this for initialization
	public score () {}
	public virtual void Start () {
		guiText.fontSize = Screen.width/26;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (RunnerController.gameover==false) {
			// Six points per second since the level loaded. Updates stop at game over, so the
			// final value stays fixed.
			times = Mathf.Floor(Time.timeSinceLevelLoad*6);
			guiText.text =""+times;
		}

	}
}
