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
		Vector3 vect = transform.position;
		vect.z = transform.position.z + 3*Time.deltaTime;
		transform.position = vect;
		if (transform.position.z>180) {
			Vector3 vect2 = transform.position;
			vect2.z = -220;
			transform.position = vect2;
		}


	}
}
