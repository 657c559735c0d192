using UnityEngine;

/// <summary>
/// Works like RunnerController without the oil and monster cases, and ignores gameover in the hit
/// test.
/// </summary>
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

		int num = 180;

		Quaternion quat = transform.rotation;

		num = 180;
		quat = Quaternion.Euler(quat.eulerAngles.x, num, quat.eulerAngles.z);
		transform.rotation = quat;
		
		// Holds this object at a fixed height of 2.3.
		float col = 2.3F;
		
		Vector3 pos = transform.position;
		
		col = 2.3F;
		pos.y = col;
		transform.position = pos;
	}
	
	// Update is called once per frame
	public virtual void Update () {


		
			
			
		float num = transform.position.z - zspeed*Time.deltaTime*10;

		Vector3 vect = transform.position;

		num = transform.position.z - zspeed*Time.deltaTime*10;
		vect.z = num;
		transform.position = vect;

		// Within 3 units on z and within width on x, this ends the run. If x is not within width,
		// the object is destroyed.
		if (Mathf.Abs(transform.position.z - target.position.z - ZOffset) < 3) {

			if (Mathf.Abs(transform.position.x - target.position.x) < width) {
				HeroMovement.mSpeed = 0;

				
				zspeed = 0;
				if (gameover == false) {
					cameras.audio.Play();
					gameover = true;
				}
				// Same sinking and fade as RunnerController, then it saves the score and wave.
				if (cameras.position.y > 2.8F) {
					alpha = alpha + 0.32F*Time.deltaTime;

					float col = cameras.position.y-3.6F*Time.deltaTime;

					Vector3 pos = cameras.position;

					col = cameras.position.y-3.6F*Time.deltaTime;
					pos.y = col;
					cameras.position = pos;

					float col3 = sound.position.z-18*Time.deltaTime;

					Vector3 pos3 = sound.position;

					col3 = sound.position.z-18*Time.deltaTime;
					pos3.z = col3;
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
