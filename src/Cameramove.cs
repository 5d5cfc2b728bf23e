/*
 * Moves the camera to follow the target only rightwards along x, keeping y and z fixed at the
 * CameraPosition offset.
 */
using UnityEngine;

public class Cameramove : MonoBehaviour {

	public GameObject target;
	public GameObject CameraOBJ;
	public Vector3 CameraPosition;
	private float cameraX;
	
	// Use this for initialization
	void Start () {
		cameraX = target.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {

		// cameraX holds the furthest x reached so far, so moving left never pulls the camera back.
		if(target.transform.position.x > cameraX) {
				CameraOBJ.transform.position = target.transform.position;
				CameraOBJ.transform.position = new Vector3(target.transform.position.x, 0, 0);
				cameraX = target.transform.position.x;
				CameraOBJ.transform.position += CameraPosition;
			}
	}
}
