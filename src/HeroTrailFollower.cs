using UnityEngine;
[System.Serializable]
public class HeroTrailFollower : MonoBehaviour {
	public Transform Hero;

	// Use this for initialization
	public HeroTrailFollower () {}
	public virtual void Awake () {
	}

	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Vector3 vect = transform.position;
		vect.z = Hero.position.z-20;
		transform.position = vect;
	}
}
