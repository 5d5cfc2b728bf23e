/*
 * Each frame, turns this object to face target and then adds a fixed local offset in degrees.
 */
using UnityEngine;

public class TargetLook : MonoBehaviour
{
    public Transform target;
    public float rotateX;
    public float rotateY;
    public float rotateZ;
    public float speed = 0.1f;
    private Vector3 vec;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(target.transform);
        // LookAt resets the facing first, so the offset never builds up over frames.
        transform.Rotate(rotateX, rotateY, rotateZ);
    }

    

}
