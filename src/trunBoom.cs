/*
 * Runs a simpler obstacle that faces backward at height 2.3 and moves toward the hero along z. On
 * an x overlap near the hero it stops the hero, plays the camera's sound once and sinks the
 * camera. After alpha passes 1.2 it saves score and level and loads the game-over scene; without
 * an overlap it destroys itself. Its gameover and alpha statics are separate from
 * RunnerController's.
 */
using UnityEngine;

[System.Serializable]
public class trunBoom : MonoBehaviour {
	public float times;
	public float zspeed ;
	public Transform target;
	public Transform sound;
	public float width;
	public Transform cameras;
	public float scores ;
	public float ZOffset;
	public static float alpha;
	public static bool gameover;
	
	// Use this for initialization
	public trunBoom () {
		times = 5;
		zspeed = 0.1F;
		width = 3;
		ZOffset = 2;
	}

	public virtual void Start () {
		gameover = false;
		alpha = 0;

		Quaternion quat = transform.rotation;
		quat = Quaternion.Euler(quat.eulerAngles.x, 180, quat.eulerAngles.z);
		transform.rotation = quat;
		
		Vector3 pos = transform.position;
		pos.y = 2.3F;
		transform.position = pos;
	}
	
	// Update is called once per frame
	public virtual void Update () {


		
			
			
		Vector3 vect = transform.position;
		vect.z = transform.position.z - zspeed*Time.deltaTime*10;
		transform.position = vect;

		// The hit band is 3 units either side of a point ZOffset ahead of the hero: with ZOffset 2
		// and hero z 100, it spans z 99 to 105.
		if (Mathf.Abs(transform.position.z - target.position.z - ZOffset) < 3) {

			if (Mathf.Abs(transform.position.x - target.position.x) < width) {
				HeroMovement.mSpeed = 0;

				
				zspeed = 0;
				if (gameover == false) {
					cameras.audio.Play();
					gameover = true;
				}
				if (cameras.position.y > 2.8F) {
					alpha = alpha + 0.32F*Time.deltaTime;

					Vector3 pos = cameras.position;
					pos.y = cameras.position.y-3.6F*Time.deltaTime;
					cameras.position = pos;

					Vector3 pos3 = sound.position;
					pos3.z = sound.position.z-18*Time.deltaTime;
					sound.position = pos3;
				} else {
					alpha = alpha + 0.2F*Time.deltaTime;
					
					if (alpha>1.2F) {
						
						scores = score.times;
						PlayerPrefs.SetString("score",""+scores);
						PlayerPrefs.SetString("moster",""+moster.level);
						PlayerPrefs.Save();
						Application.LoadLevel("gameover");
					}
				}
				
				
				
				
				HeroMovement.gameover = true;
			}else Destroy(gameObject);
		}
	}
}
