/*
 * Turns this object about its Y axis while a side button is held: the push methods set or clear
 * one flag per side, and Update rotates by rotY each frame while a flag is set.
 */
using UnityEngine;

public class Custom_rotate : MonoBehaviour
{
    public float rotY;    // 回転量を制御
    private bool push_R;
    private bool push_L;

    void Start()
    {

    }

    void Update()
    {
        if (push_R)
        {
            transform.Rotate(new Vector3(0, -rotY, 0));
        }

        if (push_L)
        {
            transform.Rotate(new Vector3(0, rotY, 0));
        }

    }
    public void Custom_pushDown_R()
    {
        this.push_R = true;
    }

    public void Custom_pushUp_R()
    {
        this.push_R = false;
    }

    public void Custom_pushDown_L()
    {
        this.push_L = true;
    }

    public void Custom_pushUp_L()
    {
        this.push_L = false;
    }
}
