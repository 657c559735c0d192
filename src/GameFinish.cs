/*
 * Runs a start screen. Pressing the centered button while sec is 1 starts a one-second countdown
 * in sec, which fades the GUI and the audio and then loads the gameplay scene. Other scripts read
 * the static sec to fade with it.
 */
using UnityEngine;

[System.Serializable]
public class GameFinish : MonoBehaviour {
	public GUISkin mygui;
	public GameObject logoGUI;
	public GameObject sound;
	public GameObject btnSound;
	
	private bool press;
	public static float sec;
	
	public Texture background;
	
	// Use this for initialization
	public GameFinish () {}
	
	public virtual void Awake () {
		if (Time.time>5)
		btnSound.audio.Play();
	}
	

	public virtual void Start () {
		press = false;
		sec = 1;
	}
	
	public virtual void OnGUI(){
		GUI.skin = mygui;
		
		// col falls from 1 at sec 1 to 0 at sec 0.5, so the button fades out during the first half
		// of the countdown.
		float col = -1 + sec*2;
		Color Alpha = GUI.color;
		
		Alpha.a = col;
		GUI.color = Alpha;

		if(GUI.Button(new Rect((Screen.width/2)- Screen.height*1.64F/6, Screen.height/2 + 40 , Screen.height*3.28F/6 , Screen.height/6),"")&&sec==1){
			audio.Play();

			press = true;
		}

		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if (press==true) {
			
			sec = sec - 1*Time.deltaTime;
			AudioListener.volume = sec;
			
			if (sec < 0) {
				Application.LoadLevel("gameplay");
				AudioListener.volume = 0;
				
			}

		}
	}
}
