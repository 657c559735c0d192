/*
 * Spawns obstacle waves ahead of the spawner as the score grows. Update reads score.times and,
 * each time the spawner's z passes z1, calls the wave method for the current score band. Each wave
 * instantiates a prefab in a random lane and stores its number in the static level, which
 * obstacles and the game-over save read. It also moves z1 a few units ahead to space out the next
 * spawn.
 */
using UnityEngine;
[System.Serializable]
public class moster : MonoBehaviour {
	public Transform oil1;
	public Transform oil2;
	public Transform oil3;
	public Transform Ghost1;
	public Transform Ghost2;
	public Transform Ghost3;
	public Transform Ghost4;
	public Transform Ghost5;
	public Transform Ghost6;
	public Transform Ghost7;
	public Transform Ghost8;
	
	public float times;
	public float roadWidth;

	private int rand4;
	
	private float z1;
	private float distance1;
	private float distance2;

	/// <summary>
	/// Because level is static, it keeps its value across scene loads and starts at 1.
	/// </summary>
	public static int level=1;
	
	// Use this for initialization
	public moster () {
		roadWidth=40;
		rand4=1;
		z1=1;
		distance1=20;
		distance2=110;
	}

	public virtual void Awake () {
	}
	public virtual void Start () {
		z1 = transform.position.z+10;
	}

	public virtual void SpawnWave1 () {
		level =1;
		// Random.Range with int arguments excludes the maximum, so x lands in one of six lanes
		// from 8.5 to 31.5 in steps of 4.6.
		Instantiate(oil1, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,2.5F ,transform.position.z+150), oil1.rotation);
		z1 = transform.position.z+12;
	}
	public virtual void SpawnWave2 () {
		level = 2;
		Instantiate(Ghost1, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,0 ,transform.position.z+120), Ghost1.rotation);
		z1 = transform.position.z+8.8F;
	}
	public virtual void SpawnWave3 () {
		level = 3;
		Instantiate(Ghost2, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,0 ,transform.position.z+100),Quaternion.identity);
		z1 = transform.position.z+10.5F;
	}
	public virtual void SpawnWave4 () {
		level = 4;
		Instantiate(Ghost3, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,20 ,transform.position.z+45),Quaternion.identity);
		z1 = transform.position.z+11;
	}
	public virtual void SpawnWave5 () {
		level = 5;
		Instantiate(Ghost4, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,0 ,transform.position.z+95),Quaternion.identity);
		z1 = transform.position.z+9.5F;
	}
	public virtual void SpawnWave6 () {
		level = 6;
		Instantiate(Ghost5, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,-9 ,transform.position.z+47),Quaternion.identity);
		z1 = transform.position.z+10;
	}
	public virtual void SpawnWave7 () {
		level = 7;
		Instantiate(Ghost6, new Vector3(Random.Range(0,6)*4.6F + 8.5F ,0 ,transform.position.z+100),Quaternion.identity);
		z1 = transform.position.z+8;
	}
	public virtual void SpawnWave8 () {
		level = 8;
		// Two obstacles appear, one at x 8.5 to 18.5 and one at x 22.5 to 32.5, leaving a gap
		// between them.
		Instantiate(Ghost7, new Vector3(Random.Range(0,11) + 8.5F ,-9 ,transform.position.z+46),Quaternion.identity);
		z1 = transform.position.z+17;
		Instantiate(Ghost7, new Vector3(Random.Range(14,25) + 8.5F ,-9 ,transform.position.z+46),Quaternion.identity);
		z1 = transform.position.z+17;
	}
	public virtual void SpawnWave9 () {
		level = 9;
		// Five lanes from 8.5 to 31.5 in steps of 5.75.
		Instantiate(oil2, new Vector3(Random.Range(0,5)*5.75F + 8.5F ,2 ,transform.position.z+100),oil2.rotation);
		z1 = transform.position.z+16;
	}
	public virtual void SpawnWave10 () {
		level = 10;
		// Picks a side: left at x 3 to 14 with y 1.8, or right at x 23 to 31 with y 1.79.
		// RunnerController uses that y to choose the drift direction.
		if (Random.Range(0,2) == 1) {
			Instantiate(oil3, new Vector3(Random.Range(0,12) + 3 ,1.8F ,transform.position.z+100),oil3.rotation);
			z1 = transform.position.z+9.5F;
		}
		else {
			Instantiate(oil3, new Vector3(Random.Range(20,29) + 3 ,1.79F ,transform.position.z+100),oil3.rotation);
			z1 = transform.position.z+9.5F;
		}
	}
	
	public virtual void Update () {
		times=score.times;
		if (z1 < transform.position.z) {
			// With distance1 20 and distance2 110, wave 1 runs for scores 14 to 104, wave 2 for
			// 130 to 220 and wave 10 above 1010; scores between bands spawn nothing.
			if ((times>distance1-6) && (times < distance2-6)) SpawnWave1();

			if ((times>distance1+distance2) && (times < distance2*2)) SpawnWave2();

			if ((times>distance1+distance2*2) && (times < distance2*3)) SpawnWave3();

			if ((times>distance1+distance2*3) && (times < distance2*4)) SpawnWave4();

			if ((times>distance1+distance2*4) && (times < distance2*5)) SpawnWave5();

			if ((times>distance1+distance2*5) && (times < distance2*6)) SpawnWave6();

			if ((times>distance1+distance2*6) && (times < distance2*7)) SpawnWave7();

			if ((times>distance1+distance2*7) && (times < distance2*8)) SpawnWave8();

			if ((times>distance1+distance2*8) && (times < distance2*9)) SpawnWave9();

			if (times>distance1+distance2*9) SpawnWave10();
		}
	}
}
