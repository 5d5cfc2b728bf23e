/*
 * Asks Unity to run at 30 frames per second, set once at startup.
 */
using UnityEngine;

public class FrameRate : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Application.targetFrameRate = 30;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
