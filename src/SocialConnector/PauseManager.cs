/*
 * Runs the in-stage UI flow by setting Animator booleans and sending named messages to the audio,
 * BGM, UI and singleton manager objects. Start finds every menu Animator by its Canvas path. A
 * coroutine then fades the scene in and shows the start prompt, and the first walk input calls
 * Start_UI. Each button handler starts its animations and sounds at once, then waits in a
 * coroutine for a public delay field before the next step. The delay fields therefore set how long
 * each animation plays. Retry, stage select and next stage end by loading a scene. Clear and game
 * over slide in their menus, and Share posts a screenshot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using SocialConnector;

namespace SocialConnector
{
	public class PauseManager : MonoBehaviour {

		GameObject AM;
		GameObject BGMM;
		GameObject UIM;
		GameObject SingletonM;

		public ParticleSystem stage_particle;
		public ParticleSystem stage_particle2;

		public ParticleSystem clear_particle01;
		public ParticleSystem clear_particle02;
		public ParticleSystem clear_particle03;

		public Animator Stage_Chara_Anime;
		public Animator Stage_Gimmick_Anime;

		Animator Upper_UI;
		Animator Move_Button;
		Animator Pause_Button;
		Animator Pause_menu;
		Animator Background;
		Animator GameOver_menu;
		Animator GameClear_menu;

		Animator Message;
		Animator Start_ui;

		public Animator ClearOBJ_ani;

		Animator Scene_fade_In;
		Animator Scene_fade_Out_L;
		Animator Scene_fade_Out_R;

		public float Scene_Fade_in_time;
		public float pause_transition_time;
		public float Scene_transition_time;
		public float GameOver_transition_time;
		public float GameClear_transition_time;

		private string Share_text;
		private string Share_URL;

		// Use this for initialization
		void Start () {

			AM  = GameObject.Find ("AudioManager");
			BGMM = GameObject.Find ("BGMManager");
			UIM = GameObject.Find ("UIManager");
			SingletonM = GameObject.Find ("SingletonManager");

			// The paths are children of a root object named Canvas, and every one of them must
			// exist, or the GetComponent call on the result throws.
			Upper_UI  = GameObject.Find ("Canvas/Upper_UI").    			  GetComponent<Animator> ();
			Move_Button  = GameObject.Find ("Canvas/MoveButton").    			  GetComponent<Animator> ();
			Pause_Button  = GameObject.Find ("Canvas/PauseButton").    			  GetComponent<Animator> ();
			Pause_menu  = GameObject.Find ("Canvas/PauseMenu").    			  GetComponent<Animator> ();
			Background  = GameObject.Find ("Canvas/Background").    			  GetComponent<Animator> ();
			GameOver_menu = GameObject.Find ("Canvas/GameOverMenu").    		  GetComponent<Animator> ();
			GameClear_menu = GameObject.Find ("Canvas/GameClearMenu").    		  GetComponent<Animator> ();
			Message = GameObject.Find ("Canvas/Message").			 		  GetComponent<Animator> ();
			Start_ui = GameObject.Find ("Canvas/StartUI").    			 	  GetComponent<Animator> ();

			Scene_fade_In = GameObject.Find ("Canvas/Scene_Fade/Scene_Fade_In").GetComponent<Animator> ();
			Scene_fade_Out_L= GameObject.Find ("Canvas/Scene_Fade/Scene_Fade_Out_Left").GetComponent<Animator> ();
			Scene_fade_Out_R= GameObject.Find ("Canvas/Scene_Fade/Scene_Fade_Out_Right").GetComponent<Animator> ();

			StartCoroutine (fade_in_transition ());

		}
			
		// Update is called once per frame
		void Update () {

		}

		IEnumerator fade_in_transition(){

			// The clear particles are paused as the scene starts, so they stay idle until Clear_UI
			// plays them.
			clear_particle01.Pause ();
			clear_particle02.Pause ();
			clear_particle03.Pause ();

			Scene_fade_In.SetBool ("Scene_Fade", true);
			BGMM.SendMessage ("play_now");
			// The start prompt and move buttons appear only after Scene_Fade_in_time seconds.
			// Pause_start is sent first, so the stage stays held until Start_UI sends Pause_end.
			yield return new WaitForSeconds (Scene_Fade_in_time);
			UIM.SendMessage ("Pause_start");
			Start_ui.SetBool ("Start_UI_start", true);
			Upper_UI.SetBool ("Upper_UI_Slide_In", true);
			Move_Button.SetBool ("Move_Button_Slide_In", true);
		}

		/// <summary>
		/// PlayerWalk sends a message with this name to the UIManager object on its first left or
		/// right press.
		/// </summary>
		public void Start_UI(){

			Start_ui.SetBool ("Start_UI_end", true);

			AM.SendMessage ("gamestart");
			UIM.SendMessage ("Pause_end");

			Pause_Button.SetBool ("Menu_Button_Slide_In", true);

		}


		/// <summary>
		/// The bodies held by Pause_start, with the velocities they had, which Pause_end gives
		/// back.
		/// </summary>
		Rigidbody[] Pause_bodies = new Rigidbody[0];
		RigidbodyVelocity[] Pause_velocities = new RigidbodyVelocity[0];

		public void Pause_start(){
			Pause_bodies = FindObjectsOfType<Rigidbody> ();
			Pause_velocities = new RigidbodyVelocity[Pause_bodies.Length];

			for (int i = 0; i < Pause_bodies.Length; i++) {
				Pause_velocities [i] = new RigidbodyVelocity (Pause_bodies [i]);
				Pause_bodies [i].isKinematic = true;
			}
		}

		public void Pause_end(){
			for (int i = 0; i < Pause_bodies.Length; i++) {
				Pause_bodies [i].isKinematic = false;
				Pause_bodies [i].velocity = Pause_velocities [i].velocity;
				Pause_bodies [i].angularVelocity = Pause_velocities [i].angularVeloccity;
			}
		}


		public void Pause_UI(){

			AM.SendMessage ("pausebutton_push");
			BGMM.SendMessage ("pause");

			stage_particle.Pause ();
			stage_particle2.Pause ();

			// An Animator speed of 0 freezes the character and gimmick animations, and Resume_UI
			// sets it back to 1.
			Stage_Chara_Anime.GetComponent<Animator> ().speed = 0f;
			Stage_Gimmick_Anime.GetComponent<Animator> ().speed = 0f;
		
			Background.SetBool ("Fadein", true);
			Pause_Button.SetBool ("Menu_Button_Slide_Out", true);
			Move_Button.SetBool ("Move_Button_Slide_Out", true);

			StartCoroutine (Pause_UI_transition ());
		}

		/// <summary>
		/// Once the slide-out has had pause_transition_time to play, the pause menu comes in. The
		/// button flags are then reset to false, so both of them start from false for the next
		/// transition.
		/// </summary>
		IEnumerator Pause_UI_transition(){
			yield return new WaitForSeconds (pause_transition_time);
			Pause_menu.SetBool ("Menu_Button_Slide_In", true);
			Message.SetBool ("Message_Pause_FLG", true);


			Pause_Button.SetBool ("Menu_Button_Slide_In", false);
			Pause_Button.SetBool ("Menu_Button_Slide_Out", false);
			Move_Button.SetBool ("Move_Button_Slide_In", false);
			Move_Button.SetBool ("Move_Button_Slide_Out", false);

		}

		public void Resume_UI(){
			
			AM.SendMessage ("resumebutton_push");
			BGMM.SendMessage ("resume");

			stage_particle.Play ();
			stage_particle2.Play ();

			Stage_Chara_Anime.GetComponent<Animator> ().speed = 1f;
			Stage_Gimmick_Anime.GetComponent<Animator> ().speed = 1f;

			Background.SetBool ("Fadein", false);
			Pause_menu.SetBool ("Menu_Button_Slide_Out", true);
			Message.SetBool ("Message_Pause_FLG", false);

			StartCoroutine (Resume_UI_transition ());
		}

		/// <summary>
		/// This mirrors Pause_UI_transition: the buttons return after the delay and the pause
		/// menu's flags are reset.
		/// </summary>
		IEnumerator Resume_UI_transition(){
			yield return new WaitForSeconds (pause_transition_time);

			Pause_Button.SetBool ("Menu_Button_Slide_In", true);
			Move_Button.SetBool ("Move_Button_Slide_In", true);

			Pause_menu.SetBool ("Menu_Button_Slide_In", false);
			Pause_menu.SetBool ("Menu_Button_Slide_Out", false);
		}

		public void Retry_UI(){

			AM.SendMessage ("retrybutton_push");

			Scene_fade_Out_R.SetBool ("Scene_Fade_Out", true);

			StartCoroutine (Retry_UI_transition ());
		}
		/// <summary>
		/// Reloads the active scene by name after the fade-out. Unlike the stage-select and
		/// next-stage paths, it sends no Life_plus or Checkpoint_Clear, so checkpoint data is kept
		/// across the retry.
		/// </summary>
		IEnumerator Retry_UI_transition(){
			yield return new WaitForSeconds (Scene_transition_time);

			SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
		}


		public void StageSelect_UI(){
			
			AM.SendMessage ("retrybutton_push");
			Scene_fade_Out_L.SetBool ("Scene_Fade_Out", true);
			StartCoroutine (StageSelect_UI_transition ());
		}
		IEnumerator StageSelect_UI_transition(){
			yield return new WaitForSeconds (Scene_transition_time);
			// Both messages go to SingletonManager before the load, so its state is updated ahead
			// of the scene change.
			SingletonM.SendMessage ("Life_plus");
			SingletonM.SendMessage ("Checkpoint_Clear");
			SceneManager.LoadScene ("02-StageSelect");
		}

		public void NextStage_UI(){

			AM.SendMessage ("retrybutton_push");
			Scene_fade_Out_R.SetBool ("Scene_Fade_Out", true);
			StartCoroutine (NextStage_UI_transition ());
		}
		IEnumerator NextStage_UI_transition(){
			yield return new WaitForSeconds (Scene_transition_time);
			SingletonM.SendMessage ("Life_plus");
			SingletonM.SendMessage ("Checkpoint_Clear");

			// The next stage is the next entry in the build settings. For example, build index 5
			// loads index 6.
			SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);

		}


		public void Die_UI(){
		
			// Game over: the sounds and the message start immediately, and the menu slides in
			// after GameOver_transition_time.
			AM.SendMessage ("player_dead");
			AM.SendMessage ("gameover");
			BGMM.SendMessage ("gameover");	
			Message.SetBool ("Message_Over_FLG", true);

			Pause_Button.SetBool ("Menu_Button_Slide_Out", true);
			Move_Button.SetBool ("Move_Button_Slide_Out", true);

			StartCoroutine (Die_UI_transition ());

		}
		IEnumerator Die_UI_transition(){
			yield return new WaitForSeconds (GameOver_transition_time);
			GameOver_menu.SetBool ("Menu_Button_Slide_In", true);
		}

		public void Clear_UI(){

			clear_particle01.Play ();
			clear_particle02.Play ();
			clear_particle03.Play ();

			AM.SendMessage ("gameclear");
			BGMM.SendMessage ("gameclear");	
			// Clear_Check goes to SingletonManager at the moment of clearing, before the clear
			// menu appears.
			SingletonM.SendMessage ("Clear_Check");
			Message.SetBool ("Message_Clear_FLG", true);

			Pause_Button.SetBool ("Menu_Button_Slide_Out", true);
			Move_Button.SetBool ("Move_Button_Slide_Out", true);	
			ClearOBJ_ani.SetBool ("Clear_anime", true);

			StartCoroutine (Clear_UI_transition ());
		}
		IEnumerator Clear_UI_transition(){
			yield return new WaitForSeconds (GameClear_transition_time);
			GameClear_menu.SetBool ("Menu_Button_Slide_In", true);
		}


		/// <summary>
		/// This is the same file name that CaptureScreenshot uses below. On mobile, a relative
		/// screenshot name is written under persistentDataPath, so the share is given this full
		/// path.
		/// </summary>
		string imagePath {
			get { return Application.persistentDataPath + "/PETANPER.png"; }
		}
		public void Share(){
			StartCoroutine (Clear_Share_transition ());
		}

			/// <summary>
			/// The capture is queued, then the coroutine waits one frame and one more second before
			/// sharing, which gives the file time to be written. The share text and URL are set
			/// only on Android and iOS; on other platforms they keep any earlier value, which is
			/// null at first.
			/// </summary>
			public IEnumerator Clear_Share_transition(){
			Application.CaptureScreenshot ("PETANPER.png");
			yield return new WaitForEndOfFrame ();

			if (Application.platform == RuntimePlatform.Android) {
				Share_text = "ステージをクリアしました！";
				Share_URL = "http://studio.example/";
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer) {
				Share_text = "ステージをクリアしました！";
				Share_URL = "http://studio.example/";
			}
			yield return new WaitForSeconds (1);
			SocialConnector.Share (Share_text, Share_URL, imagePath);
		}

	}
}
