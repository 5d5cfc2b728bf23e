/*
 * Tracks which of three checkpoints have been reached and plays the checkpoint sound once for
 * each. Checkpoint_Set tells the GameManager object to respawn at the furthest one reached. This
 * object outlives the scenes, so each check finds the current scene's AudioManager before it plays
 * the sound, and Checkpoint_Clear resets all three flags.
 */
using UnityEngine;

public class CheckpointManager : MonoBehaviour {

	GameObject GM;
	GameObject AM;

	bool Checkpoint01;
	bool Checkpoint02;
	bool Checkpoint03;
	 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	void Checkpoint01_Check(){
		AM = GameObject.Find ("AudioManager");
		if (Checkpoint01 == false) { 
			Checkpoint01 = true;
			AM.SendMessage ("checkpoint");}
	}
	void Checkpoint02_Check(){
		AM = GameObject.Find ("AudioManager");
			if (Checkpoint02 == false) { 
				Checkpoint02 = true;
				Debug.Log ("check!!!");
				AM.SendMessage ("checkpoint");
			}

	}
	void Checkpoint03_Check(){
		AM = GameObject.Find ("AudioManager");
		if (Checkpoint03 == false) { 
			Checkpoint03 = true;

			AM.SendMessage ("checkpoint");
		}
	}

	void Checkpoint_Clear(){
		Checkpoint01 = false;
		Checkpoint02 = false;
		Checkpoint03 = false;
	}
	void Checkpoint_Set(){
		GM = GameObject.Find ("GameManager");
		// The checks go from the last checkpoint back to the first, and when none is set no
		// message is sent.
		if (Checkpoint03 == true) {
			GM.SendMessage ("pos_set_check03");
		} else if (Checkpoint02 == true) {
			GM.SendMessage ("pos_set_check02");
		} else if (Checkpoint01 == true) {
			GM.SendMessage ("pos_set_check01");
		
		} 
	}

}
