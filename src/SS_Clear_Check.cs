/*
 * Shows saved stage progress on screen. At start it asks the object named SingletonManager to run
 * Flag_Check. A receiver such as StageClear_Flag.Flag_Check then calls flag_001 up to flag_P on
 * the object named Clear_Flag, where P is the stored progress. Each flag_N call shows the Image
 * flagN and deactivates RockN+1, so progress 3 leaves images 1 to 3 visible and Rock002 to Rock004
 * hidden. The Image and Rock fields are filled in the Inspector, and no method here turns an image
 * off or a rock back on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SS_Clear_Check : MonoBehaviour
{
    /// <summary>
    /// Looked up by name in Start and used only there. The scene must contain an active object
    /// named SingletonManager, because GameObject.Find returns null otherwise and the SendMessage
    /// call on it would throw a NullReferenceException.
    /// </summary>
    GameObject SingletonM;

    /// <summary>
    /// Indexed by stage: flagN is enabled by flag_N once progress reaches N. Every field that can
    /// be reached must be assigned in the Inspector, because each flag_N method uses its image
    /// without a null check.
    /// </summary>
    public Image flag001;
    public Image flag002;
    public Image flag003;
    public Image flag004;
    public Image flag005;
    public Image flag006;
    public Image flag007;
    public Image flag008;
    public Image flag009;
    public Image flag010;
    public Image flag011;
    public Image flag012;
    public Image flag013;
    public Image flag014;
    public Image flag015;
    public Image flag016;
    public Image flag017;
    public Image flag018;
    public Image flag019;
    public Image flag020;
    public Image flag021;
    public Image flag022;
    public Image flag023;
    public Image flag024;
    public Image flag025;
    public Image flag026;
    public Image flag027;
    public Image flag028;
    public Image flag029;
    public Image flag030;
    public Image flag031;
    public Image flag032;
    public Image flag033;
    public Image flag034;
    public Image flag035;
    public Image flag036;
    public Image flag037;
    public Image flag038;
    public Image flag039;
    public Image flag040;
    public Image flag041;
    public Image flag042;
    public Image flag043;
    public Image flag044;
    public Image flag045;
    public Image flag046;
    public Image flag047;
    public Image flag048;
    public Image flag049;
    public Image flag050;


    /// <summary>
    /// Numbering starts at 002 because RockN is hidden by flag_(N-1). Clearing stage 1 hides
    /// Rock002 and there is no Rock001. Rock050 is the last one, hidden by flag_049.
    /// </summary>
    public GameObject Rock002;
    public GameObject Rock003;
    public GameObject Rock004;
    public GameObject Rock005;
    public GameObject Rock006;
    public GameObject Rock007;
    public GameObject Rock008;
    public GameObject Rock009;
    public GameObject Rock010;
    public GameObject Rock011;
    public GameObject Rock012;
    public GameObject Rock013;
    public GameObject Rock014;
    public GameObject Rock015;
    public GameObject Rock016;
    public GameObject Rock017;
    public GameObject Rock018;
    public GameObject Rock019;
    public GameObject Rock020;
    public GameObject Rock021;
    public GameObject Rock022;
    public GameObject Rock023;
    public GameObject Rock024;
    public GameObject Rock025;
    public GameObject Rock026;
    public GameObject Rock027;
    public GameObject Rock028;
    public GameObject Rock029;
    public GameObject Rock030;
    public GameObject Rock031;
    public GameObject Rock032;
    public GameObject Rock033;
    public GameObject Rock034;
    public GameObject Rock035;
    public GameObject Rock036;
    public GameObject Rock037;
    public GameObject Rock038;
    public GameObject Rock039;
    public GameObject Rock040;
    public GameObject Rock041;
    public GameObject Rock042;
    public GameObject Rock043;
    public GameObject Rock044;
    public GameObject Rock045;
    public GameObject Rock046;
    public GameObject Rock047;
    public GameObject Rock048;
    public GameObject Rock049;
    public GameObject Rock050;

    // Start is called before the first frame update
    void Start()
    {
        // Find searches only active objects and runs once here, so the manager must already be
        // active when this scene starts.
        SingletonM = GameObject.Find("SingletonManager");
        // SendMessage calls every method named Flag_Check on that object's components
        // synchronously. When the receiver is StageClear_Flag, all the flag_N calls it triggers
        // happen before Start returns.
        SingletonM.SendMessage("Flag_Check");//進度保存フラグ確認処理
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Reached by name through SendMessage, so renaming any flag_NNN method breaks the match with
    /// the string the sender uses. This one pairs image flag001 with Rock002.
    /// </summary>
    public void flag_001()
    {
        flag001.enabled = true;
        Rock002.SetActive(false);
    }

    /// <summary>
    /// Repeat calls change nothing further, since both steps only set a state. Running Flag_Check
    /// again in the same scene gives the same visible result.
    /// </summary>
    public void flag_002()
    {
        flag002.enabled = true;
        Rock003.SetActive(false);
    }

    public void flag_003()
    {
        flag003.enabled = true;
        Rock004.SetActive(false);
    }

    public void flag_004()
    {
        flag004.enabled = true;
        Rock005.SetActive(false);
    }

    public void flag_005()
    {
        flag005.enabled = true;
        Rock006.SetActive(false);
    }

    public void flag_006()
    {
        flag006.enabled = true;
        Rock007.SetActive(false);
    }

    public void flag_007()
    {
        flag007.enabled = true;
        Rock008.SetActive(false);
    }

    public void flag_008()
    {
        flag008.enabled = true;
        Rock009.SetActive(false);
    }

    public void flag_009()
    {
        flag009.enabled = true;
        Rock010.SetActive(false);
    }

    public void flag_010()
    {
        flag010.enabled = true;
        Rock011.SetActive(false);
    }

    public void flag_011()
    {
        flag011.enabled = true;
        Rock012.SetActive(false);
    }

    public void flag_012()
    {
        flag012.enabled = true;
        Rock013.SetActive(false);
    }

    public void flag_013()
    {
        flag013.enabled = true;
        Rock014.SetActive(false);
    }

    public void flag_014()
    {
        flag014.enabled = true;
        Rock015.SetActive(false);
    }

    public void flag_015()
    {
        flag015.enabled = true;
        Rock016.SetActive(false);
    }

    public void flag_016()
    {
        flag016.enabled = true;
        Rock017.SetActive(false);
    }

    public void flag_017()
    {
        flag017.enabled = true;
        Rock018.SetActive(false);
    }

    public void flag_018()
    {
        flag018.enabled = true;
        Rock019.SetActive(false);
    }

    public void flag_019()
    {
        flag019.enabled = true;
        Rock020.SetActive(false);
    }

    /// <summary>
    /// The pairing holds in every method: flag_020 shows flag020 and hides Rock021. Any change to
    /// the Rock numbering must keep the hidden rock one index ahead of the image.
    /// </summary>
    public void flag_020()
    {
        flag020.enabled = true;
        Rock021.SetActive(false);
    }

    public void flag_021()
    {
        flag021.enabled = true;
        Rock022.SetActive(false);
    }

    public void flag_022()
    {
        flag022.enabled = true;
        Rock023.SetActive(false);
    }

    public void flag_023()
    {
        flag023.enabled = true;
        Rock024.SetActive(false);
    }

    public void flag_024()
    {
        flag024.enabled = true;
        Rock025.SetActive(false);
    }

    public void flag_025()
    {
        flag025.enabled = true;
        Rock026.SetActive(false);
    }

    public void flag_026()
    {
        flag026.enabled = true;
        Rock027.SetActive(false);
    }

    public void flag_027()
    {
        flag027.enabled = true;
        Rock028.SetActive(false);
    }

    public void flag_028()
    {
        flag028.enabled = true;
        Rock029.SetActive(false);
    }

    public void flag_029()
    {
        flag029.enabled = true;
        Rock030.SetActive(false);
    }

    public void flag_030()
    {
        flag030.enabled = true;
        Rock031.SetActive(false);
    }

    public void flag_031()
    {
        flag031.enabled = true;
        Rock032.SetActive(false);
    }

    public void flag_032()
    {
        flag032.enabled = true;
        Rock033.SetActive(false);
    }

    public void flag_033()
    {
        flag033.enabled = true;
        Rock034.SetActive(false);
    }

    public void flag_034()
    {
        flag034.enabled = true;
        Rock035.SetActive(false);
    }

    public void flag_035()
    {
        flag035.enabled = true;
        Rock036.SetActive(false);
    }

    public void flag_036()
    {
        flag036.enabled = true;
        Rock037.SetActive(false);
    }

    public void flag_037()
    {
        flag037.enabled = true;
        Rock038.SetActive(false);
    }

    public void flag_038()
    {
        flag038.enabled = true;
        Rock039.SetActive(false);
    }

    public void flag_039()
    {
        flag039.enabled = true;
        Rock040.SetActive(false);
    }

    public void flag_040()
    {
        flag040.enabled = true;
        Rock041.SetActive(false);
    }

    public void flag_041()
    {
        flag041.enabled = true;
        Rock042.SetActive(false);
    }

    public void flag_042()
    {
        flag042.enabled = true;
        Rock043.SetActive(false);
    }

    public void flag_043()
    {
        flag043.enabled = true;
        Rock044.SetActive(false);
    }

    public void flag_044()
    {
        flag044.enabled = true;
        Rock045.SetActive(false);
    }

    public void flag_045()
    {
        flag045.enabled = true;
        Rock046.SetActive(false);
    }

    public void flag_046()
    {
        flag046.enabled = true;
        Rock047.SetActive(false);
    }

    public void flag_047()
    {
        flag047.enabled = true;
        Rock048.SetActive(false);
    }

    public void flag_048()
    {
        flag048.enabled = true;
        Rock049.SetActive(false);
    }

    /// <summary>
    /// Last method that touches a rock: Rock050 is hidden once progress reaches 49.
    /// </summary>
    public void flag_049()
    {
        flag049.enabled = true;
        Rock050.SetActive(false);
    }

    /// <summary>
    /// Has no rock to hide, since the Rock fields stop at Rock050. Reaching progress 50 only shows
    /// the final image.
    /// </summary>
    public void flag_050()
    {
        flag050.enabled = true;
    }
}
