/*
 * Ends a stage run on its first death or clear and relays each outcome by message name to the
 * UIManager and SingletonManager objects found in Start. These handlers are reached by SendMessage
 * from the player's hit checks. Die_FLG and Clear_FLG make the two outcomes exclusive: once either
 * is set, later die, clear and checkpoint hits do nothing. On death the two leg hinge joints are
 * destroyed and the body's Rigidbody constraints are cleared, so the character collapses under
 * physics.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Die_Clear : MonoBehaviour {


    GameObject UIM;
    GameObject SingletonM;

    /// <summary>
    /// Nothing in this class resets these flags, so a run can end only once per scene load.
    /// </summary>
    bool Die_FLG = false;
    bool Clear_FLG = false;
    /// <summary>
    /// Each checkpoint flag stops its message from being sent more than once, however often the
    /// trigger is re-entered.
    /// </summary>
    bool Checkpoint01_FLG = false;
    bool Checkpoint02_FLG = false;
    bool Checkpoint03_FLG = false;

    //　ボタン格納変数
    Button R_button;
    Button L_button;
    Button P_button;

    //　アニメーター格納変数
    Animator pausebutton_Die;
    Animator Movebutton;

    //　足
    private GameObject R_foot;
    private GameObject L_foot;

    HingeJoint R_foot_joint;
    HingeJoint L_foot_joint;
    
    //　胴体
    private GameObject P_Body;

    Rigidbody Body_rigidbody;


    // Use this for initialization
    void Start ()
    {
        // Every lookup is by exact object name. If an object is absent, Find returns null and the
        // GetComponent calls below throw.
        UIM = GameObject.Find("UIManager");
        SingletonM = GameObject.Find("SingletonManager");

        //足のオブジェクト取得
        R_foot = GameObject.Find("R_shoulder");
        L_foot = GameObject.Find("L_shoulder");

        //足のHingeJoint格納
        R_foot_joint = R_foot.GetComponent<HingeJoint>();
        L_foot_joint = L_foot.GetComponent<HingeJoint>();

        //胴体のオブジェクト取得
        P_Body = GameObject.Find("P-Body");

        //体へリジットボディ格納
        Body_rigidbody = P_Body.GetComponent<Rigidbody>();
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    void Die_hit()
    {
        if (Die_FLG == false && Clear_FLG == false)
        {
            // The flag is set before any message goes out, so a second Die hit in the same frame
            // finds it true and stops.
            Die_FLG = true;
            UIM.SendMessage("Die_UI");
            SingletonM.SendMessage("Life_minus");
            //関節Joint削除
            Destroy(R_foot_joint);
            Destroy(L_foot_joint);
            //体のフリーズ解除
            Body_rigidbody.constraints = RigidbodyConstraints.None;
        }
    }

    void Clear_hit()
    {
        if (Die_FLG == false && Clear_FLG == false)
        {
            Clear_FLG = true;
            UIM.SendMessage("Clear_UI");
            // Checkpoint_Clear is sent before COIN_Plus, and SendMessage runs each receiver at
            // once, in that order.
            SingletonM.SendMessage("Checkpoint_Clear");
            SingletonM.SendMessage("COIN_Plus");
        }
    }

    void Checkpoint01_hit()
    {
        if (Die_FLG == false && Clear_FLG == false && Checkpoint01_FLG == false)
        {
            Checkpoint01_FLG = true;
            SingletonM.SendMessage("Checkpoint01_Check");
        }
    }



    void Checkpoint02_hit()
    {
        if (Die_FLG == false && Clear_FLG == false && Checkpoint02_FLG == false)
        {
            Checkpoint02_FLG = true;
            SingletonM.SendMessage("Checkpoint02_Check");
        }
    }

    void Checkpoint03_hit()
    {

        if (Die_FLG == false && Clear_FLG == false && Checkpoint03_FLG == false)
        {
            Checkpoint03_FLG = true;
            SingletonM.SendMessage("Checkpoint03_Check");
        }
    }


}
