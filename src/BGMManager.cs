/*
 * Loops one music clip on an AudioSource created in play_now, lowers it to Pause_volume on pause,
 * game over or clear, and restores Play_volume on resume.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {

	//BGM再生用オブジェクト
	AudioSource BGMSource;

	public AudioClip Play_now;
	public float Play_volume;
	public float Pause_volume;
	public float MAX_volume;
	public float MIN_volume;

	// Use this for initialization
	void Start () { 
	}
	
	// Update is called once per frame
	void Update () { 
	}

	void play_now()
	{
		// Each call adds another AudioSource, and pause, resume, gameover and gameclear all need
		// this method to have run first.
		BGMSource = gameObject.AddComponent<AudioSource>();
		BGMSource.clip = Play_now;
		BGMSource.volume = Play_volume;
		BGMSource.loop=true;
		BGMSource.Play();
	} 
	void pause(){
		BGMSource.volume = Pause_volume;
	} 
	void resume(){
		BGMSource.volume = Play_volume;
	} 
	void gameover(){
		BGMSource.volume = Pause_volume;
	} 
	void gameclear(){
		BGMSource.volume = Pause_volume;
	} 
}
