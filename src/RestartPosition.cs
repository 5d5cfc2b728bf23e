/*
 * On Start, asks SingletonManager to apply the saved checkpoint. The private pos_set_check methods
 * can only be reached by message.
 */
using UnityEngine;

public class RestartPosition : MonoBehaviour {

	GameObject SingletonM; 
	public GameObject Player;

	public Vector3 Checkpos01;
	public Vector3 Checkpos02;
	public Vector3 Checkpos03;

	// Use this for initialization
	void Start () {

		SingletonM = GameObject.Find ("SingletonManager");
		SingletonM.SendMessage ("Checkpoint_Set");
			
	}

	// Update is called once per frame
	void Update () {

	
	}
	void pos_set_check01(){
		// Adds the offset instead of assigning it, so each Checkpos is relative to where the
		// player is placed in the scene.
		Player.transform.position += Checkpos01;
	}

	void pos_set_check02(){
		Player.transform.position += Checkpos02;
	}

	void pos_set_check03(){
		Player.transform.position += Checkpos03;
	}
}
