/*
 * Spins the object every frame around its local axes, with each RotatePower value in degrees per
 * second, scaled by deltaTime.
 */
using UnityEngine;

public class UpDown : MonoBehaviour {

    // Use this for initialization

    public   float RotatePowerX;                  // オブジェクトが回転するスピードを調整
    public  float RotatePowerY;                  // オブジェクトが回転するスピードを調整
    public   float RotatePowerZ;

    void Start () {

    }

	// Update is called once per frame
	void Update () {
        transform.Rotate(Time.deltaTime * RotatePowerX , Time.deltaTime * RotatePowerY,Time.deltaTime * RotatePowerZ);
    }
}
