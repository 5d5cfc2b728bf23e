/*
 * Spins this object at RotatePowerX/Y/Z degrees per second only while the press flag set by
 * PushDown and cleared by PushUp is on.
 */
using UnityEngine;

public class rotateBox : MonoBehaviour
{
    public float RotatePowerY;
    public float RotatePowerX;
    public float RotatePowerZ;
    private bool push;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (push == true)
        {
            // Scaling by deltaTime keeps the speed frame-rate independent: RotatePowerY of 90
            // gives a quarter turn per second.
            transform.Rotate(Time.deltaTime * RotatePowerX, Time.deltaTime * RotatePowerY, Time.deltaTime * RotatePowerZ);
        }
        else
        {
            transform.Rotate(0, 0, 0);
        }

    }

    public void PushDown()
    {
        push = true;
    }

    public void PushUp()
    {
        push = false;
    }

    public void ClicktoJump()
    {
    }
}
