/*
 * Once every reverse_time seconds, for a single frame, moves the object by its power vector times
 * that frame's deltaTime. The sign alternates on each step, so the object hops forward and back.
 */
using UnityEngine;

public class Gimmick_Move : MonoBehaviour {

    public GameObject myObject;
    private Rigidbody myrigidbody;

    public float Xpower = 0;
    public float Ypower = 0;
    public float Zpower = 0;

    //　動くまでの時間
    public　float reverse_time = 0;
    private float elapsedTime ;

    bool reverse = true;


        // Use this for initialization
    void Start () {
        elapsedTime = 0.0f;
        myrigidbody = myObject.GetComponent<Rigidbody>();
    }
	
	// Update is called once per frame
	void Update () {

        elapsedTime += Time.deltaTime;

        if (elapsedTime > reverse_time)
        {
            if (reverse)
            {
                // Example: Xpower 3 with a 0.033 s frame moves about 0.1 units. The return step
                // uses its own frame's deltaTime, so it matches exactly only when the two frame
                // times are equal.
                transform.position += new Vector3(Xpower * Time.deltaTime, Ypower * Time.deltaTime, Zpower * Time.deltaTime);
            }
            else
            {
                transform.position += new Vector3(-Xpower * Time.deltaTime, -Ypower * Time.deltaTime, -Zpower * Time.deltaTime);
            }
            reverse = !reverse;
            elapsedTime = 0f;
        }

    }
}
