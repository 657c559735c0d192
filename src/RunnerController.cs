/*
 * Drives one obstacle: it moves toward the hero along z, slides sideways at level 10, and near the
 * hero's z either crashes into it on an x overlap or destroys itself. On a crash it stops the
 * hero, plays a sound (for oil, an explosion too) and sinks and tilts the camera. Once alpha
 * passes 1.2 it saves score and level to PlayerPrefs and loads the game-over scene. gameover and
 * alpha are static, so every obstacle sees the same crash state.
 */
using UnityEngine;

[System.Serializable]
public class RunnerController : MonoBehaviour {
	public float times;
	public float zspeed ;
	public Transform target;
	public Transform sound;
	public Transform boomsound;
	public float width;
	public Transform cameras;
	public float scores ;
	public float ZOffset;
	public static float alpha;
	public static bool gameover;
	public float left;
	
	public GameObject explosion;

	// Use this for initialization
	public RunnerController () {
		times = 5;
		zspeed = 0.1F;
		width = 3;
		ZOffset = 2;
	}

	public virtual void Start () {
		// Non-oil objects are turned to 180 degrees about y.
		if (transform.tag == "oil") {
			if (moster.level == 10 && gameover == false) {
				// An oil spawned at y exactly 1.79 gets left 1 and any other gets -1, which sets
				// the sign of both its x drift and its torque.
				if (transform.position.y == 1.79F) left = 1;
				else left = -1;
				print(transform.position.y);
				if (transform.name != "Flame") {
					Vector3 vect = transform.constantForce.torque;
					vect.z = left*7;
					transform.constantForce.torque = vect;
				}
			}
				
		} else {
			Quaternion quat = transform.rotation;
			quat = Quaternion.Euler(quat.eulerAngles.x, 180, quat.eulerAngles.z);
			transform.rotation = quat;
		}
		gameover = false;
		alpha = 0;
		if (transform.tag != "oil") animation.wrapMode = WrapMode.Loop;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (transform.tag != "oil") {
			// Non-oil objects settle toward y 0: they rise at 20 per second from below -1, fall at
			// 60 per second from above 1, and snap to 0 once within 1.
			if (transform.position.y < -1 ) {
				Vector3 pos = transform.position;
				pos.y = transform.position.y+20*Time.deltaTime;
				transform.position = pos;
			}
			
			if (transform.position.y > 1 ) {
				Vector3 pos = transform.position;
				pos.y = transform.position.y-60*Time.deltaTime;
				transform.position = pos;
			}
			
			if (Mathf.Abs(transform.position.y) < 1 ) {
				Vector3 pos = transform.position;
				pos.y = 0;
				transform.position = pos;
			}
		}
			
			
		Vector3 vect = transform.position;
		vect.z = transform.position.z - zspeed*Time.deltaTime*10;
		transform.position = vect;

		if (moster.level == 10 && gameover == false) {

			Vector3 vect2 = transform.position;
			// For example, with zspeed 0.1, left 1 and mSpeed 34, x shrinks by 0.42 per second.
			vect2.x = transform.position.x-zspeed*Time.deltaTime*4.2F*left*HeroMovement.mSpeed/34;
			transform.position = vect2;
		}

		if (Mathf.Abs(transform.position.z - target.position.z - ZOffset) < 3) {

			// Once gameover is set, every obstacle reaching the hero enters the crash branch
			// instead of being destroyed.
			if (Mathf.Abs(transform.position.x - target.position.x) < width || gameover == true) {
				HeroMovement.mSpeed = 0;


				zspeed = 0;
				if (gameover == false) {
					if (transform.tag != "oil") cameras.audio.Play(); else {
						boomsound.audio.Play();
						Instantiate(explosion, transform.position, transform.rotation);
						Vector3 pos2 = transform.position;
						pos2.y = -8;
						transform.position = pos2;
					}
					gameover = true;
				}
				// The camera sinks at 3.6 per second down to y 2.8 while alpha rises at 0.32 per
				// second; after that, alpha climbs at 0.2 per second toward the 1.2 threshold.
				if (cameras.position.y > 2.8F) {
					if (moster.level <6.5F)
					if (transform.tag != "oil") animation.Play("Attack_2");

					alpha = alpha + 0.32F*Time.deltaTime;

					Vector3 pos = cameras.position;
					pos.y = cameras.position.y-3.6F*Time.deltaTime;
					cameras.position = pos;

					Vector3 pos2 = transform.position;
					pos2.y = transform.position.y-1.8F*Time.deltaTime;
					transform.position = pos2;

					transform.Rotate(0,(transform.position.x - target.position.x)*Time.deltaTime*4,0);

					Vector3 pos3 = sound.position;
					pos3.z = sound.position.z-18*Time.deltaTime;
					sound.position = pos3;
					cameras.Rotate(-50*Time.deltaTime,(transform.position.x - target.position.x)*Time.deltaTime*4,0);



					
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
