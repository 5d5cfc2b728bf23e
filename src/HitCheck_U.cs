/*
 * Sends monster_keru to the AudioManager when this trigger enters an Enemy or Enemy2 collider. It
 * uses the same gate as HitCheck: the last trigger callback must have been an exit, not a stay.
 */
using UnityEngine;

public class HitCheck_U : MonoBehaviour {

    GameObject GM;
    GameObject AM;

    bool Hit_FLG = false;

    // Use this for initialization
    void Start () {
        GM = GameObject.Find("GameManager");
        AM = GameObject.Find("AudioManager");
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    void OnTriggerEnter(Collider hit)
    {
        if (Hit_FLG == true)
        {
            if (hit.gameObject.tag == "Enemy")
            {
                AM.SendMessage("monster_keru");
            }
            if (hit.gameObject.tag == "Enemy2")
            {
                AM.SendMessage("monster_keru");
            }
        }
    }


    void OnTriggerExit(Collider hit)
    {
        Hit_FLG = true;
    }

    void OnTriggerStay(Collider hit)
    {
        Hit_FLG = false;
    }
}
