using UnityEngine;
[System.Serializable]
public class TrackRecyclerWithDrop : MonoBehaviour {
	public Transform Hero;
	public TrackRecyclerWithDrop () {}
	public virtual void Awake () {
	}

	public virtual void Start () {
	}
	/// <summary>
	/// Sunk pieces rise 0.1 per frame until above -0.2, so the climb speed depends on frame rate.
	/// </summary>
	public virtual void Update () {
		if (transform.position.y < -0.2F) {			
			float yy = transform.position.y+0.1F;

			float num3 = yy;

			Vector3 vect3 = transform.position;

			num3 = yy;
			vect3.y = num3;

			transform.position = vect3;
		}
		// Recycled 400 ahead once 220 behind, then dropped to -7.2 so it rises into place in front
		// of the hero.
		if (transform.position.z < Hero.position.z - 220) {
			float zz = transform.position.z + 400;

			float num = zz;
			Vector3 vect = transform.position;

			num = zz;
			vect.z = num;
			transform.position = vect;
			


			float yy = -7.2F;

			float num2 = yy;
			Vector3 vect2 = transform.position;
			
			num2 = yy;
			vect2.y = num2;
			transform.position = vect2;
			
		}
	}
}
