using UnityEngine;

/// <summary>
/// Has no behaviour of its own; it only marks an object in the scene.
/// </summary>
[System.Serializable]
public class walls : MonoBehaviour {
	
	// Use this for initialization
	public walls () {}
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
