/*
 * Holds the life count, which the Life_minus, Life_plus and Life_plus_Advertise messages change.
 * Each frame it mirrors that count onto three life icons, the retry button and an ad panel in the
 * current stage's canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LifeManager : MonoBehaviour {



    //　初期のLife数
    private int Life_point = 3;


    Animator Life_01;       //LifeUIの１
    Animator Life_02;       //LifeUIの2
    Animator Life_03;       //LifeUIの3
    Animator Advertise_topic;       //広告
    Button Retry_button;        //リトライボタン

    public LifeManager()
    {

    }

    // Use this for initialization
    void Awake () {

    }

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {


        // Skipped on the title, stage-select and custom scenes. Every other scene must contain all
        // five paths below, or Find returns null and that frame throws.
        if (SceneManager.GetActiveScene().name == "02-StageSelect" ||
            SceneManager.GetActiveScene().name == "01-Title" ||
            SceneManager.GetActiveScene().name == "03-Custom")
        {
            return;
        }

        //LifeUIとパラメーター変数を結びつける
        Life_01 = GameObject.Find("Canvas/Upper_UI/LIFE_BAR/LIFE01").GetComponent<Animator>();
        Life_02 = GameObject.Find("Canvas/Upper_UI/LIFE_BAR/LIFE02").GetComponent<Animator>();
        Life_03 = GameObject.Find("Canvas/Upper_UI/LIFE_BAR/LIFE03").GetComponent<Animator>();
        //リトライボタンコンポネントと広告をポンポン
        Retry_button = GameObject.Find("Canvas/GameOverMenu/Retry_Button").GetComponent<Button>();
        Advertise_topic = GameObject.Find("Canvas/GameOverMenu/Advertise_Topic").GetComponent<Animator>();

        //体力が3なら
        if (Life_point == 3)
        {
            // Icons are refilled only at exactly 3 lives. The checks below cascade: LIFE03 empties
            // at 2 or less, LIFE02 at 1 or less, and LIFE01 at 0 or less. Example: at 1 life,
            // LIFE03 and LIFE02 are empty and LIFE01 stays full.
            Life_01.SetBool("Life_empty", false);
            Life_02.SetBool("Life_empty", false);
            Life_03.SetBool("Life_empty", false);
        }

        //体力が2なら岩が欠けて遷移
        if (Life_point <= 2)
        {
            Life_03.SetBool("Life_empty", true);
        }
        //体力が１なら２番の岩が欠けた感じになる
        if (Life_point <= 1)
        {
            Life_02.SetBool("Life_empty", true);
        }
        //体力が0なら全部欠けた感じになる
        if (Life_point <= 0)
        {
            Life_01.SetBool("Life_empty", true);
            // At zero or below, retry is disabled and the ad panel animates in. Any positive count
            // re-enables retry and hides the panel again.
            Retry_button.interactable = false;
            Advertise_topic.SetBool("Advertise_In", true);
        }
        else
        {
            Retry_button.interactable = true;
            Advertise_topic.SetBool("Advertise_In", false);
        }
    }


    //　ライフを減らす動作　SingletonManagerからもらったメッセージを実行
    private void Life_minus()
    {
        // SendMessage reaches private methods, so these handlers need not be public. There is no
        // lower bound: further calls take the count below zero, which Update still shows as empty.
        Life_point -= 1;
    }


    //ライフを増やす動作　SingletonManagerからもらったメッセージを実行
    private void Life_plus()
    {
        Life_point = 3;

    }
    //　サポート時ライフを回復
    private void Life_plus_Advertise()
    {
        // Acts only when the count is exactly 0 and leaves every other value as it is.
        if(Life_point == 0)
        {
            Life_point = 3;
        }
    }

}
