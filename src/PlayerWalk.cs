/*
 * Moves a floppy character made of six Rigidbodies found by name: two arms, two feet and two
 * bottoms. Every frame, Update lifts both bottoms and caps their speed. While exactly one
 * direction is held, it also pushes that side's arm up and its foot sideways, and gives the
 * opposite bottom an extra lift. Input comes from UI buttons through the public Push methods or
 * from the D and A keys. The first press of either direction tells the UI manager to start the
 * stage, and pause, resume and retry are forwarded to it by message. Each force added in Update
 * acts over one physics step, so it is scaled by the frame's time in steps.
 */
using UnityEngine;

public class PlayerWalk : MonoBehaviour {

	private GameObject UIM;


	bool push_R;
	bool push_L;
	bool push_start;

	public float R_XPowar;
	public float R_YPowar;

	public float L_XPowar;
	public float L_YPowar;

	public float BottomPower;

	public float maxspeed;


	private GameObject R_Arm;
	private GameObject L_Arm;
	private GameObject R_Foot;
	private GameObject L_Foot;
	private GameObject R_Bottom;
	private GameObject L_Bottom;

	private Rigidbody R_Arm_Rigidbody;
	private Rigidbody L_Arm_Rigidbody;
	private Rigidbody R_Foot_Rigidbody;
	private Rigidbody L_Foot_Rigidbody;
	private Rigidbody R_Bottom_Rigidbody;
	private Rigidbody L_Bottom_Rigidbody;


	//Moveのアニメーションを止める
	public int AnimeStop = 0;


	// Use this for initialization
	void Start () {

		UIM  = GameObject.Find ("UIManager");

		R_Arm  = GameObject.Find ("RightMoveArm");
		L_Arm =  GameObject.Find ("LeftMoveArm");
		R_Foot =  GameObject.Find ("RightMoveFoot");
		L_Foot =  GameObject.Find ("LeftMoveFoot");
		R_Bottom =  GameObject.Find ("RightMoveBottom");
		L_Bottom =  GameObject.Find ("LeftMoveBottom");


		R_Arm_Rigidbody = R_Arm.GetComponent<Rigidbody> ();
		L_Arm_Rigidbody = L_Arm.GetComponent<Rigidbody>();
		R_Foot_Rigidbody = R_Foot.GetComponent<Rigidbody>();
		L_Foot_Rigidbody = L_Foot.GetComponent<Rigidbody>();
		R_Bottom_Rigidbody = R_Bottom.GetComponent<Rigidbody>();
		L_Bottom_Rigidbody = L_Bottom.GetComponent<Rigidbody>();

	}

	// Update is called once per frame
	void Update () {


		// 物理 //	
		float steps = Time.deltaTime / Time.fixedDeltaTime;
		L_Bottom_Rigidbody.AddForce (new Vector3 (0, BottomPower, 0) * steps);
		// Both bottoms get BottomPower upward every frame, whether or not a button is held.
		R_Bottom_Rigidbody.AddForce (new Vector3 (0, BottomPower, 0) * steps);

		// スピード制限 R_Bottom //
		if (R_Bottom_Rigidbody.velocity.magnitude > maxspeed) {
			// The speed cap keeps the direction and sets the length to maxspeed. For example, a
			// velocity of (3,4,0) with maxspeed 2 becomes (1.2,1.6,0).
			Vector3 velocity = R_Bottom_Rigidbody.velocity;
			velocity.Normalize ();
			R_Bottom_Rigidbody.velocity = velocity * maxspeed;
		}

		// スピード制限 L_Bottom //
		if (L_Bottom_Rigidbody.velocity.magnitude > maxspeed) {
			Vector3 velocity = L_Bottom_Rigidbody.velocity;
			velocity.Normalize ();
			L_Bottom_Rigidbody.velocity = velocity * maxspeed;
		}

		//右ボタン押している時
		if (push_R && !push_L) {
			// Side forces apply only while exactly one button is held; pressing both buttons or
			// neither skips them. Here the left bottom gets a second BottomPower this frame, on
			// top of the one above.
			R_Arm_Rigidbody.AddForce (new Vector3 (0, R_YPowar, 0) * steps);
			R_Foot_Rigidbody.AddForce (new Vector3 (R_XPowar, 0, 0) * steps);
			L_Bottom_Rigidbody.AddForce (new Vector3 (0, BottomPower, 0) * steps);

			// スピード制限　R_Arm //
			if (R_Arm_Rigidbody.velocity.magnitude > maxspeed) {
				Vector3 velocity = R_Arm_Rigidbody.velocity;
				velocity.Normalize ();
				R_Arm_Rigidbody.velocity = velocity * maxspeed;
			}

			// スピード制限　R_Foot //
			if (R_Foot_Rigidbody.velocity.magnitude > maxspeed) {
				Vector3 velocity = R_Foot_Rigidbody.velocity;
				velocity.Normalize ();
				R_Foot_Rigidbody.velocity = velocity * maxspeed;
			}

		}
		//左ボタン押している時
		if (push_L && !push_R) {
			L_Arm_Rigidbody.AddForce (new Vector3 (0, L_YPowar, 0) * steps);
			L_Foot_Rigidbody.AddForce (new Vector3 (L_XPowar, 0, 0) * steps);
			R_Bottom_Rigidbody.AddForce (new Vector3 (0, BottomPower, 0) * steps);

			// スピード制限　L_Arm //
			if (L_Arm_Rigidbody.velocity.magnitude > maxspeed) {
				Vector3 velocity = L_Arm_Rigidbody.velocity;
				velocity.Normalize ();
				L_Arm_Rigidbody.velocity = velocity * maxspeed;
			}

			// スピード制限　L_Foot //
			if (L_Foot_Rigidbody.velocity.magnitude > maxspeed) {
				Vector3 velocity = L_Foot_Rigidbody.velocity;
				velocity.Normalize ();
				L_Foot_Rigidbody.velocity = velocity * maxspeed;
			}
		}


		//キーボード操作　右ボタン//
		if (Input.GetKey (KeyCode.D)) {
			// GetKey is true on every frame the key is held, so PushDown_R runs repeatedly, and
			// push_start limits Start_UI to a single send.
			PushDown_R ();
		}
		if (Input.GetKeyUp (KeyCode.D)) {
			PushUp_R ();
		}

		//キーボード操作　左ボタン//
		if (Input.GetKey (KeyCode.A)) {
			PushDown_L ();
		}
		if (Input.GetKeyUp (KeyCode.A)) {
			PushUp_L ();
		}
	}

	//右ボタン押した時
	public void PushDown_R(){
		push_R = true;

		//押されたボタンの判定
		if (!push_start) {
			push_start = true;
			UIM.SendMessage ("Start_UI");
		}
	}
	//右ボタン話したとき
	public void PushUp_R(){
		push_R = false;
	}

	//左ボタン押した時
	public void PushDown_L(){
		push_L = true;

		//押されたボタンの判定
		if (!push_start) {
			push_start = true;
			UIM.SendMessage ("Start_UI");
		}
	}
	//左ボタン離したとき
	public void PushUp_L(){
		push_L = false;
	}


	//ポーズボタンおす
	public void PushDown_Pause(){
		UIM.SendMessage ("Pause_UI");
		UIM.SendMessage ("Pause_start");
		// AnimeStop is set to 1 while paused and back to 0 on resume; it is not read in this
		// class.
		AnimeStop = 1;
	}
	//リジュームボタン押す
	public void PushDown_Resume(){
		UIM.SendMessage ("Resume_UI");
		UIM.SendMessage ("Pause_end");
		AnimeStop = 0;
	}
	//リトライボタン押す
	public void PushDown_Retry(){
		UIM.SendMessage ("Retry_UI");
	}
}
