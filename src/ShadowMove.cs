/*
 * Each frame, places ShadowOBJ at target's position plus the fixed ShadowPosition offset; the
 * shadow's rotation is never touched.
 */
using UnityEngine;

public class ShadowMove : MonoBehaviour {

	public GameObject target;
	public GameObject ShadowOBJ;

	public Vector3 ShadowPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ShadowOBJ.transform.position = target.transform.position;
		ShadowOBJ.transform.position += ShadowPosition;
	}
}
