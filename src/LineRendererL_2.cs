/*
 * Each frame writes the left elbow and hand positions into points 1 and 2 of the linerenderer_L
 * line. Point 1 is also written by LineRendererL_1, so both should reference the same elbow.
 */
using UnityEngine;

////点と点を接続することが可能


public class LineRendererL_2 : MonoBehaviour {


   
    public GameObject L_elbow;
    public GameObject L_hand;
    public LineRendererL_2()
    {

    }

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update () {
        // 繋いでおく場所をガッチャン
        
        LineRenderer L_line = GameObject.Find("linerenderer_L").GetComponent<LineRenderer>();
        // Writing index 2 requires the line to hold at least three positions.
        L_line.SetPosition(1, L_elbow.transform.position);         // lineの２番目にL_elbowの位置を格納
        L_line.SetPosition(2, L_hand.transform.position);       // lineの３番目にL_handの位置を格納
    }
}
