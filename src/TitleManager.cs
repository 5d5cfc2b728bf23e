/*
 * Runs the title screen: one press plays a sound, starts the paused particles, sets the title and
 * fade Animator bools, then loads the stage select scene by name after FadeTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour
{

    GameObject AM;

    public float FadeTime;

    public Animator Title_anime;
    public Animator Fade_anime;

    public ParticleSystem Title_particle;


    // Start is called before the first frame update
    void Start()
    {
        AM = GameObject.Find("AudioManager");
        // Paused at start, so particles appear only once the title is pressed.
        Title_particle.Pause();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Title_Fadeout()
    {
        AM.SendMessage("Title_push");
        Title_particle.Play();
        Title_anime.SetBool("TitleEnter",true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(Title_Fadeout_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    IEnumerator Title_Fadeout_Coroutine()
    {
        // With FadeTime at 2, the scene switches two seconds after the press.
        yield return new WaitForSeconds(FadeTime);
        SceneManager.LoadScene("02-StageSelect");
    }
}
