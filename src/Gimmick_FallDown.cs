/*
 * Sets the animator's fallflag bool when a Player-tagged collider enters this trigger. After that,
 * each frame it copies AnimeStop from the PlayerWalk on the ImputManager object and sets the
 * animation speed to 0 while AnimeStop equals 1, or to 1 otherwise.
 */
using UnityEngine;

public class Gimmick_FallDown : MonoBehaviour {


    public PlayerWalk playerWalk;

    GameObject InputM;

    Animator animator;

    int AnimeStop_get;

    bool animeFlag;
    // Use this for initialization
    void Start () {
        InputM = GameObject.Find("ImputManager");
        playerWalk = InputM.GetComponent<PlayerWalk>();
        animator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {

        // Until the first trigger, the animator speed is never touched here, so the player's
        // AnimeStop has no effect on it.
        if (animeFlag == true)
        {
            //int型のAnimeStopに動くを取得
            AnimeStop_get = playerWalk.AnimeStop;

            if (AnimeStop_get == 1)
            {
                animator.speed = 0; 

            }
            else
            {
                animator.speed = 1;
            }
        }

    }

    // この感じ プレイヤーが当たったらfalldownフラグをオン
    void OnTriggerEnter(Collider hit)
    {
            if (hit.gameObject.tag == "Player")
        {
            animator.SetBool("fallflag", true);
            animeFlag = true;
        }
     }

}
