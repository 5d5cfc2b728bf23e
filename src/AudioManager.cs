/*
 * Plays one-shot sound effects from a single AudioSource on this object, with one private method
 * per game event that pairs a clip with a volume group. Callers reach these methods by name
 * through SendMessage, as CheckpointManager does with "checkpoint", so renaming a method silently
 * breaks its callers. Gameplay sounds use SE_volume, menu and button sounds use System_volume, and
 * the start, over and clear jingles each have their own volume.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	//効果音ファイルをGetする
	public AudioClip playerdead;
	public AudioClip house01;
	public AudioClip monster_attack;
	public AudioClip monster_attack2;
	public AudioClip monster_kick;
	public AudioClip Petam_Click;
	public AudioClip pausebutton;
	public AudioClip Resumebutton;
	public AudioClip Retrybutton;
	public AudioClip Checkpoint;
	public AudioClip GameStart;
	public AudioClip GameOver;
	public AudioClip GameClear;
	public AudioClip SS_StageSelect;
	public AudioClip SS_HomeButton;
	public AudioClip Title;
	public AudioClip Custom_Buy;
	public AudioClip Custom_NotBuy;
	
	//効果音ファイルのボリュームを指定
	public float BGM_volume;
	public float SE_volume;
	public float GameStart_volume;
	public float GameOver_volume;
	public float GameClear_volume;
	public float System_volume;
	
	void player_dead() {
		// PlayOneShot lets clips overlap on the one AudioSource, and GetComponent runs on every
		// call, so an AudioSource must stay on this same object.
		GetComponent<AudioSource>().PlayOneShot (playerdead,SE_volume);
		}
	void floor_hit() {
		GetComponent<AudioSource>().PlayOneShot (house01,SE_volume);
		}
	void monster_humu() {
		GetComponent<AudioSource>().PlayOneShot (monster_attack,SE_volume);
		}
	void monster_humu2() {
		GetComponent<AudioSource>().PlayOneShot (monster_attack2,SE_volume);
		}
	void monster_keru() {
		GetComponent<AudioSource>().PlayOneShot (monster_kick,SE_volume);
		}
	void petam_click() {
		GetComponent<AudioSource>().PlayOneShot (Petam_Click,SE_volume);
		}
	void pausebutton_push() {
		GetComponent<AudioSource>().PlayOneShot (pausebutton,System_volume);
		}
	void resumebutton_push() {
		GetComponent<AudioSource>().PlayOneShot (Resumebutton,System_volume);
		}
	void retrybutton_push() {
		GetComponent<AudioSource>().PlayOneShot (Retrybutton,System_volume);
		}
	void ss_stageselect_push() {
		GetComponent<AudioSource>().PlayOneShot (SS_StageSelect,System_volume);
		}
	void ss_homebutton_push() {
		GetComponent<AudioSource>().PlayOneShot (SS_HomeButton,System_volume);
		}
	void Title_push() {
		GetComponent<AudioSource>().PlayOneShot (Title,System_volume);
		}
	void custom_buy() {
		GetComponent<AudioSource>().PlayOneShot (Custom_Buy,System_volume);
		}
	void custom_notbuy() {
		GetComponent<AudioSource>().PlayOneShot (Custom_NotBuy,System_volume);
		}
	void checkpoint() {
		GetComponent<AudioSource>().PlayOneShot (Checkpoint,SE_volume);
		}
	void gamestart() {
		GetComponent<AudioSource>().PlayOneShot (GameStart,GameStart_volume);
		}
	void gameover() {
		GetComponent<AudioSource>().PlayOneShot (GameOver,GameOver_volume);
		}
	void gameclear() {
		GetComponent<AudioSource>().PlayOneShot (GameClear,GameClear_volume);
		}
}
