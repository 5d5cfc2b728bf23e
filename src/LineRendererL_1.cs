/*
 * Each frame writes the left shoulder and elbow positions into points 0 and 1 of the LineRenderer
 * on the object named linerenderer_L, drawing the upper-arm segment.
 */
using UnityEngine;

////点と点を接続することが可能


public class LineRendererL_1 : MonoBehaviour {


    public GameObject L_shoulder;
    public GameObject L_elbow;
    public LineRendererL_1()
    {

    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update () {

        LineRenderer L_line = GameObject.Find("linerenderer_L").GetComponent<LineRenderer>();
        L_line.SetPosition(0, L_shoulder.transform.position);         // lineの１番目にL_shoulderの位置を格納
        L_line.SetPosition(1, L_elbow.transform.position);       // lineの２番目にL_elbowの位置を格納
    }
}
