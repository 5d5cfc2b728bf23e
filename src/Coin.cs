/*
 * Holds the player's coin total and adds a per-stage reward chosen by the active scene's build
 * index, saving the result to PlayerPrefs under "COIN". On the stage select and custom scenes, it
 * writes the total into the COINText label every frame. The total is not restored from PlayerPrefs
 * automatically, so COIN_Load must be called to read it back.
 */
using UnityEngine;
using TMPro;//TextMeshProを使用するときに必要
using UnityEngine.SceneManagement;

public class Coin : MonoBehaviour {
	private TextMeshProUGUI COIN;

	public int Coin_Count;
	private const string Coin_Savedata = "COIN";
	private int Scene_number;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The label is found again by path every frame, so it always belongs to the active scene's
		// Canvas, and other scenes skip the lookup entirely.
		if (SceneManager.GetActiveScene ().name == "02-StageSelect" || SceneManager.GetActiveScene ().name == "03-Custom" ) {
			COIN = GameObject.Find ("Canvas/COIN/COINText").GetComponent<TextMeshProUGUI>();
			COIN.SetText("{0}",Coin_Count);
		}
	
	}

	public void COIN_Plus(){
		Scene_number = SceneManager.GetActiveScene ().buildIndex;

		// Rewards mostly rise with the index, and every fifth index pays more than its neighbours:
		// index 4 gives 40, 5 gives 100 and 6 gives 60. An index of 0 or above 50 adds nothing,
		// but the unchanged total is still saved.
		if (Scene_number == 1) {Coin_Count += 10;}
		if (Scene_number == 2) {Coin_Count += 20;}
		if (Scene_number == 3) {Coin_Count += 30;}
		if (Scene_number == 4) {Coin_Count += 40;}
		if (Scene_number == 5) {Coin_Count += 100;}
		if (Scene_number == 6) {Coin_Count += 60;}
		if (Scene_number == 7) {Coin_Count += 80;}
		if (Scene_number == 8) {Coin_Count += 100;}
		if (Scene_number == 9) {Coin_Count += 120;}
		if (Scene_number == 10) {Coin_Count += 200;}
		if (Scene_number == 11) {Coin_Count += 160;}
		if (Scene_number == 12) {Coin_Count += 180;}
		if (Scene_number == 13) {Coin_Count += 200;}
		if (Scene_number == 14) {Coin_Count += 240;}
		if (Scene_number == 15) {Coin_Count += 300;}
		if (Scene_number == 16) {Coin_Count += 260;}
		if (Scene_number == 17) {Coin_Count += 280;}
		if (Scene_number == 18) {Coin_Count += 300;}
		if (Scene_number == 19) {Coin_Count += 340;}
		if (Scene_number == 20) {Coin_Count += 400;}
		if (Scene_number == 21) {Coin_Count += 360;}
		if (Scene_number == 22) {Coin_Count += 380;}
		if (Scene_number == 23) {Coin_Count += 400;}
		if (Scene_number == 24) {Coin_Count += 440;}
		if (Scene_number == 25) {Coin_Count += 500;}
		if (Scene_number == 26) {Coin_Count += 460;}
		if (Scene_number == 27) {Coin_Count += 480;}
		if (Scene_number == 28) {Coin_Count += 500;}
		if (Scene_number == 29) {Coin_Count += 540;}
		if (Scene_number == 30) {Coin_Count += 600;}
		if (Scene_number == 31) {Coin_Count += 560;}
		if (Scene_number == 32) {Coin_Count += 580;}
		if (Scene_number == 33) {Coin_Count += 600;}
		if (Scene_number == 34) {Coin_Count += 640;}
		if (Scene_number == 35) {Coin_Count += 700;}
		if (Scene_number == 36) {Coin_Count += 660;}
		if (Scene_number == 37) {Coin_Count += 680;}
		if (Scene_number == 38) {Coin_Count += 700;}
		if (Scene_number == 39) {Coin_Count += 740;}
		if (Scene_number == 40) {Coin_Count += 800;}
		if (Scene_number == 41) {Coin_Count += 760;}
		if (Scene_number == 42) {Coin_Count += 780;}
		if (Scene_number == 43) {Coin_Count += 800;}
		if (Scene_number == 44) {Coin_Count += 840;}
		if (Scene_number == 45) {Coin_Count += 900;}
		if (Scene_number == 46) {Coin_Count += 860;}
		if (Scene_number == 47) {Coin_Count += 880;}
		if (Scene_number == 48) {Coin_Count += 900;}
		if (Scene_number == 49) {Coin_Count += 940;}
		if (Scene_number == 50) {Coin_Count += 1000;}
		
		COIN_Save();
	}
	
	/// <summary>
	/// PlayerPrefs.Save writes to disk immediately instead of waiting for the application to quit.
	/// </summary>
	public void COIN_Save(){
		PlayerPrefs.SetInt (Coin_Savedata, Coin_Count);
		PlayerPrefs.Save();
	}
	public void COIN_Load(){
		Coin_Count = PlayerPrefs.GetInt (Coin_Savedata, 0);
	}

	
	/// <summary>
	/// Adds 1000 and saves in one step, without going through the stage table.
	/// </summary>
	public void COIN_Debug_Plus(){
		Coin_Count += 1000;
		PlayerPrefs.SetInt (Coin_Savedata, Coin_Count);
		PlayerPrefs.Save();
	}

	public void COIN_Debug_Minus(){
		Coin_Count -= 1000;
		PlayerPrefs.SetInt (Coin_Savedata, Coin_Count);
		PlayerPrefs.Save();
	}
}
