/*
 * Each frame writes the right shoulder and elbow positions into points 0 and 1 of the LineRenderer
 * on the object named linerenderer, drawing the upper-arm segment.
 */
using UnityEngine;

////点と点を接続することが可能


public class LineRendererR_1 : MonoBehaviour {


    public GameObject R_shoulder;
    public GameObject R_elbow;

    public LineRendererR_1()
    {

    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update () {
        // 繋いでおく場所をガッチャン
        LineRenderer R_line = GameObject.Find("linerenderer").GetComponent<LineRenderer>();
        R_line.SetPosition(0, R_shoulder.transform.position);         // lineの１番目にR_shoulderの位置を格納
        R_line.SetPosition(1, R_elbow.transform.position);       // lineの２番目にR_elbowの位置を格納
    }
}
