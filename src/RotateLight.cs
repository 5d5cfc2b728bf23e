/*
 * Spins this object every frame at RotatePowerX, RotatePowerY and RotatePowerZ degrees per second.
 * For example, a RotatePowerY of 30 turns it 30 degrees about Y each second.
 */
using UnityEngine;

public class RotateLight : MonoBehaviour {

	public float RotatePowerY;
	public float RotatePowerX;
	public float RotatePowerZ;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (
			Time.deltaTime * RotatePowerX, 
			Time.deltaTime * RotatePowerY, 
			Time.deltaTime * RotatePowerZ); 
	}
}
