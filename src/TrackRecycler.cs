/*
 * Recycles a track piece: once it falls more than 200 units behind the hero on z, it jumps 400
 * units forward.
 */
using UnityEngine;

[System.Serializable]
public class TrackRecycler : MonoBehaviour {
	public Transform Hero;
	public TrackRecycler () {}
	public virtual void Awake () {
	}

	public virtual void Start () {
	}
	
	public virtual void Update () {
		if (transform.position.z < Hero.position.z - 200) {
			Vector3 vector = transform.position;
			vector.z = transform.position.z + 400;
			transform.position = vector;
		}
	}
}
