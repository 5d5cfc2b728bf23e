/*
 * Loads stage progress, coins and item data through SingletonManager messages. The public methods
 * wipe every saved value, unlock all stages, or add or remove coins.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour {

	GameObject SingletonM;

	/// <summary>
	/// Uses Awake rather than Start, so within a scene the data is requested before any object's
	/// Start runs.
	/// </summary>
	void Awake(){

		SingletonM = GameObject.Find ("SingletonManager");
		SingletonM.SendMessage ("Stage_Progress_Load");
		SingletonM.SendMessage ("COIN_Load");
		SingletonM.SendMessage ("ItemEquip_load");
		SingletonM.SendMessage ("ItemBuy_load");


	}

	void Update(){
	}

	public void Save_Reset () {
		// DeleteAll also erases the BGM, SE and GRA settings that Option stores.
		PlayerPrefs.DeleteAll ();
	}

	public void All_Open () {
		SingletonM.SendMessage ("Stage_AllOpen");
	}


	public void COIN_Plus(){
		SingletonM.SendMessage ("COIN_Debug_Plus");
	}
	public void COIN_Minus(){
		SingletonM.SendMessage ("COIN_Debug_Minus");
	}
}
