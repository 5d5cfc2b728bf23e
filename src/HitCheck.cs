/*
 * Turns foot-trigger contacts into messages. The tags Die, Clear and Checkpoint01 to 03 are
 * forwarded by name to the GameManager object, whose handlers decide whether they count. Floor and
 * enemy contacts go to the AudioManager, but only while Hit_FLG is true.
 */
using UnityEngine;

public class HitCheck : MonoBehaviour {

    GameObject GM;
    GameObject AM;

    bool Hit_FLG = false;

    public GameObject get_effect;

    GameObject effect;

    // Use this for initialization
    void Start () {
        GM = GameObject.Find("GameManager");
        AM = GameObject.Find("AudioManager");
        effect = get_effect;
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Die")
        {
            GM.SendMessage("Die_hit");
        }

        if (hit.gameObject.tag == "Clear")
        {
            GM.SendMessage("Clear_hit");
        }

        if (hit.gameObject.tag == "Checkpoint01")
        {
            GM.SendMessage("Checkpoint01_hit");
        }

        if (hit.gameObject.tag == "Checkpoint02")
        {
            GM.SendMessage("Checkpoint02_hit");
        }

        if (hit.gameObject.tag == "Checkpoint03")
        {
            GM.SendMessage("Checkpoint03_hit");
        }

        //足が触れてるとき、徒歩音が鳴る床で足が触れたら音を鳴らす
        if (Hit_FLG == true)
        {
            // Hit_FLG is true only when the last trigger callback was an exit rather than a stay.
            // As long as any collider keeps touching, stay callbacks hold it false. A step sound
            // plays only after the foot lifts clear and lands again.
            if (hit.gameObject.tag == "Load")
            {
                // A new copy of get_effect is spawned for each step. It is switched off, moved to
                // the foot, then switched on, so it activates at the foot's position.
                effect = Instantiate(get_effect);
                AM.SendMessage("floor_hit");
                effect.SetActive(false);
                effect.transform.position = transform.position;
                effect.SetActive(true);
            }
            if (hit.gameObject.tag == "Enemy")
            {
                AM.SendMessage("monster_humu");
            }
            if (hit.gameObject.tag == "Enemy2")
            {
                AM.SendMessage("monster_humu2");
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
