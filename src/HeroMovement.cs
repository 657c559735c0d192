/*
 * Moves the hero forward at a speed that grows with time since the level loaded. Touches on the
 * right or left half of the screen steer it sideways while x stays within 7 to 33. Audio fades in
 * from silence. Other scripts stop the hero by zeroing mSpeed or setting gameover.
 */
using UnityEngine;

[System.Serializable]
public class HeroMovement : MonoBehaviour {
	
	public float zSpeed ;
	public float rSpeed ;
	public static float mSpeed=40;
	private float sideSpeed;
	
	public static bool gameover;

	private float volume;
	
	public HeroMovement () {
		zSpeed = 40;
		rSpeed = 40;

	}
	
	public virtual void Start () {

		sideSpeed = rSpeed;
		gameover = false;

		volume = 0;
		AudioListener.volume = 0;

		mSpeed = zSpeed;
	}

	
	// Update is called once per frame
	public virtual void Update () {
		if (volume <= 1) {
			volume = volume + 0.75F*Time.deltaTime;
			AudioListener.volume = volume;

		}
		if (mSpeed!=0) {
			// For example, 90 seconds after load with zSpeed 40, mSpeed becomes 50; once another
			// script sets it to 0, it stays 0.
			mSpeed=zSpeed+Time.timeSinceLevelLoad/9;
			rSpeed = 29+Time.timeSinceLevelLoad/36;
		}
		float h = Input.GetAxis("Horizontal");
		float v = Input.GetAxis("Vertical");
		if (Input.touchCount > 0){
			if(Input.GetTouch(0).position.x > Screen.width/2 && transform.position.x < 33) {
				sideSpeed = rSpeed;
			}else if(Input.GetTouch(0).position.x < Screen.width/2 && transform.position.x > 7) {
				sideSpeed = -rSpeed;
			}else
			sideSpeed = 0;
		}else sideSpeed = 0;


		if (gameover == false) {
			transform.Translate (0, 0, mSpeed * Time.deltaTime);
			transform.Translate (sideSpeed * Time.deltaTime, 0, 0);
		}
	}
}
