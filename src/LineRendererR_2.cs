/*
 * Each frame writes the right elbow and hand positions into points 1 and 2 of the linerenderer
 * line. Point 1 is shared with LineRendererR_1.
 */
using UnityEngine;

////点と点を接続することが可能


public class LineRendererR_2 : MonoBehaviour {


    public GameObject R_elbow;
    public GameObject R_hand;
    public LineRendererR_2()
    {

    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update () {
        // 繋いでおく場所をガッチャン
        LineRenderer R_line = GameObject.Find("linerenderer").GetComponent<LineRenderer>();
        // Writing index 2 requires the line to hold at least three positions.
        R_line.SetPosition(1, R_elbow.transform.position);         // lineの２番目にR_elbowの位置を格納
        R_line.SetPosition(2, R_hand.transform.position);       // lineの３番目にR_handの位置を格納
    }
}
