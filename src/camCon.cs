using UnityEngine;

public class camCon : MonoBehaviour {
	//	setParam
	public GameObject	set_camTarget;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void FixedUpdate () {
		// Only z follows the target; x and y keep the camera's own position, so it scrolls along
		// one axis.
		Vector3 v0	= transform.position;
		v0.z		= set_camTarget.transform.position.z;
		transform.position	= v0;
	}
}
