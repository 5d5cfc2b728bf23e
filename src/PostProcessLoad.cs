/*
 * Turns this object's PostProcessingBehaviour on only when the saved graphics setting is high (1).
 * The setting is read once in Start from the Option component on SingletonManager.
 */
using UnityEngine;
using UnityEngine.PostProcessing;

public class PostProcessLoad : MonoBehaviour {

	public Option option;
	GameObject SingletonM;

	// Use this for initialization
	void Start () {
		
		SingletonM = GameObject.Find ("SingletonManager");
		option = SingletonM.GetComponent<Option> ();

		if (option.GRA_save == 1) {
			GetComponent<PostProcessingBehaviour> ().enabled = true;
		}
		else {
			GetComponent<PostProcessingBehaviour> ().enabled = false;
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
