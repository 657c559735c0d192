/*
 * Recycles a piece once it is 220 units behind the hero, moving it 400 forward and dropping it to
 * y -7.2. It then rises 0.1 per frame while below -0.2.
 */
using UnityEngine;
[System.Serializable]
public class TrackRecyclerWithDrop : MonoBehaviour {
	public Transform Hero;
	public TrackRecyclerWithDrop () {}
	public virtual void Awake () {
	}

	public virtual void Start () {
	}
	public virtual void Update () {
		if (transform.position.y < -0.2F) {			
			Vector3 vect3 = transform.position;
			vect3.y = transform.position.y+0.1F;

			transform.position = vect3;
		}
		if (transform.position.z < Hero.position.z - 220) {
			Vector3 vect = transform.position;
			vect.z = transform.position.z + 400;
			transform.position = vect;
			


			Vector3 vect2 = transform.position;
			vect2.y = -7.2F;
			transform.position = vect2;
			
		}
	}
}
