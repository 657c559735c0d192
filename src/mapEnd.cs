using UnityEngine;
[System.Serializable]
public class mapEnd : MonoBehaviour {
	
	// Use this for initialization
	public mapEnd () {}
	public virtual void Awake () {
	}
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		float zz = transform.position.z + 3*Time.deltaTime;

		float num = zz;
		Vector3 vect = transform.position;


		num = zz;
		vect.z = num;
		transform.position = vect;
		if (transform.position.z>180) {
			int zzz = -220;

			float num2 = zzz;
			Vector3 vect2 = transform.position;
			
			num2 = zzz;
			vect2.z = num2;
			transform.position = vect2;
		}


	}
}
