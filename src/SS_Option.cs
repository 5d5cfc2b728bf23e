/*
 * Drives the options panel. Each *_Push handler plays the AudioManager click, flips a bool on one
 * of three Animators and sends a matching save message to SingletonManager. The plain setters only
 * flip the Animator bool. Objects and Animators are looked up once in Start, so every handler
 * depends on Start having run first. While OPTION is active, Update sends Sound_Check to
 * SingletonManager every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SS_Option : MonoBehaviour
{

    GameObject OPTION;
    bool Option_FLG;
    GameObject AM;
    GameObject SingletonM;

    private Animator Option_BGM_ani;
    private Animator Option_SE_ani;
    private Animator Option_GRA_ani;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns only active objects, so OPTION and the three Canvas paths must
        // be active when Start runs. Otherwise the later calls meet null references.
        OPTION = GameObject.Find("OPTION");
        AM = GameObject.Find("AudioManager");
        SingletonM = GameObject.Find("SingletonManager");

        // The BGM Animator sits on the OPTION panel itself, while the SE and Graphics Animators
        // sit on its children. Each bool lives on its own Animator.
        Option_BGM_ani = GameObject.Find("Canvas/Fade_Screen/OPTION").GetComponent<Animator>();
        Option_SE_ani = GameObject.Find("Canvas/Fade_Screen/OPTION/SE").GetComponent<Animator>();
        Option_GRA_ani = GameObject.Find("Canvas/Fade_Screen/OPTION/Graphics").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        /* オプションメニュー開いている間は、常に補正する処理だが・・・ */
        Option_FLG = OPTION.activeSelf;
        if (Option_FLG == true)
        {
            SingletonM.SendMessage("Sound_Check");
        }

    }



    /* 以下オプションメニューから実行するコード */
    public void BGM_ON_Push()
    {
        AM.SendMessage("retrybutton_push");
        Option_BGM_ani.SetBool("BGMFLG", true);
        SingletonM.SendMessage("BGM_ON_Save");

    }

    public void BGM_OFF_Push()
    {
        AM.SendMessage("retrybutton_push");
        Option_BGM_ani.SetBool("BGMFLG", false);
        SingletonM.SendMessage("BGM_OFF_Save");
    }

    public void SE_ON_Push()
    {
        Option_SE_ani.SetBool("SEFLG", true);
        SingletonM.SendMessage("SE_ON_Save");
        StartCoroutine(SE_ON_Shot());
    }

    /// <summary>
    /// SE_ON_Push sends SE_ON_Save first and plays the click 0.1 seconds later, so the click
    /// follows the save message. SE_OFF_Push plays no click at all.
    /// </summary>
    private IEnumerator SE_ON_Shot() // 0.1秒後に実行
    {
        yield return new WaitForSeconds(0.1f);
        AM.SendMessage("retrybutton_push");
    }


    public void SE_OFF_Push()
    {
        Option_SE_ani.SetBool("SEFLG", false);
        SingletonM.SendMessage("SE_OFF_Save");
    }

    public void GRA_HIGH_Push()
    {
        AM.SendMessage("retrybutton_push");
        Option_GRA_ani.SetBool("GRAFLG", true);
        SingletonM.SendMessage("GRA_HIGH_Save");
    }

    public void GRA_LOW_Push()
    {
        AM.SendMessage("retrybutton_push");
        Option_GRA_ani.SetBool("GRAFLG", false);
        SingletonM.SendMessage("GRA_LOW_Save");
    }



    /* 全部起動要のセット実行 */
    public void BGM_ON()
    {
        // Sets only the Animator bool, with no click and no save message, so it shows a setting
        // without storing it again.
        Option_BGM_ani.SetBool("BGMFLG", true);
        
    }

    public void BGM_OFF()
    {
        Option_BGM_ani.SetBool("BGMFLG", false);
    }

    public void SE_ON()
    {
        Option_SE_ani.SetBool("SEFLG", true);
    }

    public void SE_OFF()
    {
        Option_SE_ani.SetBool("SEFLG", false);
    }

    public void GRA_HIGH()
    {
        Option_GRA_ani.SetBool("GRAFLG", true);
    }

    public void GRA_LOW()
    {
        Option_GRA_ani.SetBool("GRAFLG", false);
    }
}
