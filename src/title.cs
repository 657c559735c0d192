using UnityEngine;

[System.Serializable]
public class title : MonoBehaviour {
	public title () {}
	
	public virtual void Start () {
		// Scales with screen width; an 833-pixel-wide screen gives a scale of 3.6.
		transform.localScale = new Vector3(Screen.width*3.6F/833, Screen.width*3.6F/833, 0);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
}
