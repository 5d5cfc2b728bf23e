/*
 * Drives the stage select screen: each button handler plays a sound through the AudioManager
 * object, sets bools on Animators, and starts a coroutine that waits a set number of seconds
 * before loading another scene. Stage buttons 1 to 50 each set their own button Animator's select
 * flag and the shared FadeOut flag, then load the scene at the matching build index after
 * WaitTime. Home and Custom use the FadeOut_button flag and WaitTime_button and load scenes by
 * name. Credit and Option only toggle bools on the fade Animator to show or hide panels. Start
 * must run before any press, since every handler uses the AudioManager reference it looks up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SS_stageselectManager : MonoBehaviour
{
    /// <summary>
    /// Both are looked up by name in Start; if no object with that name is in the scene,
    /// GameObject.Find returns null and every later SendMessage on it throws.
    /// </summary>
    GameObject AM, SingletonM;
    /// <summary>
    /// Delays in seconds: WaitTime is used only by the fifty stage loads, WaitTime_button by Home,
    /// Custom and the credit and option coroutines.
    /// </summary>
    public float WaitTime, WaitTime_button;
    /// <summary>
    /// One Animator carries the FadeOut, FadeOut_button, Credit and Option bools, so the screen
    /// fade and both panels share one controller.
    /// </summary>
    public Animator Fade_anime;

    /// <summary>
    /// One button Animator per stage, stage001 to stage050; only Stage_N touches stageN, and an
    /// unassigned one makes that button throw after its sound, before the fade or load starts.
    /// </summary>
    public Animator stage001;
    public Animator stage002;
    public Animator stage003;
    public Animator stage004;
    public Animator stage005;
    public Animator stage006;
    public Animator stage007;
    public Animator stage008;
    public Animator stage009;
    public Animator stage010;
    public Animator stage011;
    public Animator stage012;
    public Animator stage013;
    public Animator stage014;
    public Animator stage015;
    public Animator stage016;
    public Animator stage017;
    public Animator stage018;
    public Animator stage019;
    public Animator stage020;
    public Animator stage021;
    public Animator stage022;
    public Animator stage023;
    public Animator stage024;
    public Animator stage025;
    public Animator stage026;
    public Animator stage027;
    public Animator stage028;
    public Animator stage029;
    public Animator stage030;
    public Animator stage031;
    public Animator stage032;
    public Animator stage033;
    public Animator stage034;
    public Animator stage035;
    public Animator stage036;
    public Animator stage037;
    public Animator stage038;
    public Animator stage039;
    public Animator stage040;
    public Animator stage041;
    public Animator stage042;
    public Animator stage043;
    public Animator stage044;
    public Animator stage045;
    public Animator stage046;
    public Animator stage047;
    public Animator stage048;
    public Animator stage049;
    public Animator stage050;



    // Start is called before the first frame update
    void Start()
    {
        AM = GameObject.Find("AudioManager");
        SingletonM = GameObject.Find("SingletonManager");
        // SendMessage with default options expects a receiver, so SingletonManager must have a
        // Sound_Check method or Unity logs an error when this scene starts.
        SingletonM.SendMessage("Sound_Check");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Home()
    {
        // Menu buttons share the retrybutton_push sound; stage buttons use ss_stageselect_push
        // instead.
        AM.SendMessage("retrybutton_push");
        // FadeOut_button is a separate bool from the FadeOut that stage buttons set, so menu exits
        // and stage entries can play different fades.
        Fade_anime.SetBool("FadeOut_button", true);
        StartCoroutine(Home_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    IEnumerator Home_Coroutine()
    {
        // With WaitTime_button at 0.5, the title scene loads half a second after the press,
        // leaving that long for the fade to show.
        yield return new WaitForSeconds(WaitTime_button);
        SceneManager.LoadScene("01-Title");
    }
    //--------------------------------------------------------------------------------------------
    public void Custom()
    {
        AM.SendMessage("retrybutton_push");
        Fade_anime.SetBool("FadeOut_button", true);
        StartCoroutine(Custom_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    IEnumerator Custom_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);
        // Loaded by name, so its build index can change without breaking this call, unlike the
        // stage loads below.
        SceneManager.LoadScene("03-Custom");
    }



    //--------------------------------------------------------------------------------------------
    public void Credit_IN()
    {
        AM.SendMessage("retrybutton_push");
        // Credit stays true until Credit_OUT sets it back to false; the Animator decides what the
        // panel does from that bool.
        Fade_anime.SetBool("Credit", true);
        StartCoroutine(Credit_IN_Coroutine());
    }

    IEnumerator Credit_IN_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);
    }
    //--------------------------------------------------------------------------------------------

    public void Credit_OUT()
    {
        AM.SendMessage("retrybutton_push");
        // Clearing the bool hands control back to the Animator; pressing OUT before IN just sets
        // false again, with only the sound as a visible effect.
        Fade_anime.SetBool("Credit", false);
        StartCoroutine(Credit_OUT_Coroutine());
    }

    IEnumerator Credit_OUT_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);
    }

    //--------------------------------------------------------------------------------------------

    public void Credit_URL()
    {
        // Opens a fixed address in the system browser; there is no sound, fade or scene change, so
        // this scene stays as it was.
        Application.OpenURL("http://studio.example");
    }


    //--------------------------------------------------------------------------------------------
    public void Option_IN()
    {
        AM.SendMessage("retrybutton_push");
        // Option works like Credit on the same Animator; if both bools are true, the controller
        // decides which panel wins.
        Fade_anime.SetBool("Option", true);
        StartCoroutine(Option_IN_Coroutine());
    }

    IEnumerator Option_IN_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);
    }
    //--------------------------------------------------------------------------------------------

    public void Option_OUT()
    {
        AM.SendMessage("retrybutton_push");
        // Sets Option back to false; the sound plays even if the panel was already hidden.
        Fade_anime.SetBool("Option", false);
        StartCoroutine(Option_OUT_Coroutine());
    }

    IEnumerator Option_OUT_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime_button);
    }

    //--------------------------------------------------------------------------------------------

    public void Stage_001()
    {
        // The order is sound, then this button's select animation, then the shared FadeOut, so
        // both animations start in the same frame and WaitTime counts from there.
        AM.SendMessage("ss_stageselect_push");
        stage001.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_001_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_001_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        // LoadScene with an int uses the Build Settings index, so index 1 must hold stage 1; with
        // WaitTime at 1.5 the load runs 1.5 seconds after the press.
        SceneManager.LoadScene(1);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_002()
    {
        // Same four steps as Stage_001; only the button Animator and the build index change.
        AM.SendMessage("ss_stageselect_push");
        stage002.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_002_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_002_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(2);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_003()
    {
        // Each press starts its own coroutine; nothing here turns the buttons off during the wait.
        AM.SendMessage("ss_stageselect_push");
        stage003.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_003_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_003_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(3);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_004()
    {
        AM.SendMessage("ss_stageselect_push");
        stage004.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_004_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_004_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(4);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_005()
    {
        // If WaitTime is shorter than the fade clip, the scene switches before the fade ends.
        AM.SendMessage("ss_stageselect_push");
        stage005.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_005_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_005_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(5);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_006()
    {
        // Sound first, so it is heard even if a later step fails.
        AM.SendMessage("ss_stageselect_push");
        stage006.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_006_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_006_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(6);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_007()
    {
        AM.SendMessage("ss_stageselect_push");
        stage007.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_007_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_007_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(7);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_008()
    {
        AM.SendMessage("ss_stageselect_push");
        stage008.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_008_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_008_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(8);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_009()
    {
        AM.SendMessage("ss_stageselect_push");
        stage009.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_009_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_009_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(9);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_010()
    {
        AM.SendMessage("ss_stageselect_push");
        stage010.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_010_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_010_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(10);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_011()
    {
        AM.SendMessage("ss_stageselect_push");
        stage011.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_011_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_011_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(11);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_012()
    {
        AM.SendMessage("ss_stageselect_push");
        stage012.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_012_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_012_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(12);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_013()
    {
        AM.SendMessage("ss_stageselect_push");
        stage013.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_013_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_013_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(13);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_014()
    {
        AM.SendMessage("ss_stageselect_push");
        stage014.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_014_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_014_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(14);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_015()
    {
        AM.SendMessage("ss_stageselect_push");
        stage015.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_015_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_015_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(15);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_016()
    {
        AM.SendMessage("ss_stageselect_push");
        stage016.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_016_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_016_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(16);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_017()
    {
        AM.SendMessage("ss_stageselect_push");
        stage017.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_017_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_017_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(17);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_018()
    {
        AM.SendMessage("ss_stageselect_push");
        stage018.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_018_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_018_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(18);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_019()
    {
        AM.SendMessage("ss_stageselect_push");
        stage019.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_019_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_019_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(19);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_020()
    {
        AM.SendMessage("ss_stageselect_push");
        stage020.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_020_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_020_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(20);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_021()
    {
        AM.SendMessage("ss_stageselect_push");
        stage021.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_021_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_021_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(21);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_022()
    {
        AM.SendMessage("ss_stageselect_push");
        stage022.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_022_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_022_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(22);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_023()
    {
        AM.SendMessage("ss_stageselect_push");
        stage023.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_023_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_023_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(23);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_024()
    {
        AM.SendMessage("ss_stageselect_push");
        stage024.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_024_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_024_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(24);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_025()
    {
        AM.SendMessage("ss_stageselect_push");
        stage025.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_025_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_025_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(25);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_026()
    {
        AM.SendMessage("ss_stageselect_push");
        stage026.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_026_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_026_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(26);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_027()
    {
        AM.SendMessage("ss_stageselect_push");
        stage027.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_027_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_027_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(27);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_028()
    {
        AM.SendMessage("ss_stageselect_push");
        stage028.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_028_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_028_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(28);
    }

    //--------------------------------------------------------------------------------------------
    public void Stage_029()
    {
        AM.SendMessage("ss_stageselect_push");
        stage029.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_029_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_029_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(29);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_030()
    {
        AM.SendMessage("ss_stageselect_push");
        stage030.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_030_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_030_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(30);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_031()
    {
        AM.SendMessage("ss_stageselect_push");
        stage031.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_031_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_031_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(31);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_032()
    {
        AM.SendMessage("ss_stageselect_push");
        stage032.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_032_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_032_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(32);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_033()
    {
        AM.SendMessage("ss_stageselect_push");
        stage033.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_033_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_033_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(33);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_034()
    {
        AM.SendMessage("ss_stageselect_push");
        stage034.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_034_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_034_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(34);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_035()
    {
        AM.SendMessage("ss_stageselect_push");
        stage035.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_035_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_035_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(35);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_036()
    {
        AM.SendMessage("ss_stageselect_push");
        stage036.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_036_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_036_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(36);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_037()
    {
        AM.SendMessage("ss_stageselect_push");
        stage037.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_037_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_037_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(37);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_038()
    {
        AM.SendMessage("ss_stageselect_push");
        stage038.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_038_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_038_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(38);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_039()
    {
        AM.SendMessage("ss_stageselect_push");
        stage039.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_039_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_039_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(39);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_040()
    {
        AM.SendMessage("ss_stageselect_push");
        stage040.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_040_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_040_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(40);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_041()
    {
        AM.SendMessage("ss_stageselect_push");
        stage041.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_041_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_041_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(41);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_042()
    {
        AM.SendMessage("ss_stageselect_push");
        stage042.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_042_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_042_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(42);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_043()
    {
        AM.SendMessage("ss_stageselect_push");
        stage043.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_043_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_043_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(43);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_044()
    {
        AM.SendMessage("ss_stageselect_push");
        stage044.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_044_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_044_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(44);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_045()
    {
        AM.SendMessage("ss_stageselect_push");
        stage045.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_045_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_045_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(45);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_046()
    {
        AM.SendMessage("ss_stageselect_push");
        stage046.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_046_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_046_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(46);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_047()
    {
        AM.SendMessage("ss_stageselect_push");
        stage047.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_047_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_047_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(47);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_048()
    {
        AM.SendMessage("ss_stageselect_push");
        stage048.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_048_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_048_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(48);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_049()
    {
        AM.SendMessage("ss_stageselect_push");
        stage049.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_049_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_049_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(49);
    }
    //--------------------------------------------------------------------------------------------
    public void Stage_050()
    {
        AM.SendMessage("ss_stageselect_push");
        stage050.SetBool("select", true);
        Fade_anime.SetBool("FadeOut", true);
        StartCoroutine(stage_050_Coroutine());
    }

    // 特定の秒後にメソッドを実行する
    // ここではステージを読み込む
    IEnumerator stage_050_Coroutine()
    {
        yield return new WaitForSeconds(WaitTime);
        // Build index 50, so Build Settings needs at least 51 scenes for this call to work.
        SceneManager.LoadScene(50);
    }
}
