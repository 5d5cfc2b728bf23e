/*
 * Holds a MonoBehaviour whose Start and Update both do nothing.
 */
using UnityEngine;


public class GameManager : MonoBehaviour {
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	}
}
