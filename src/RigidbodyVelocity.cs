/*
 * A snapshot of a Rigidbody's linear and angular velocity, copied once when it is constructed.
 */
using UnityEngine;

public class RigidbodyVelocity {
	public Vector3 velocity;				// 速度
	public Vector3 angularVeloccity;		// 回転速度

	public RigidbodyVelocity(Rigidbody rigidbody){
		velocity = rigidbody.velocity;
		angularVeloccity = rigidbody.angularVelocity;
	}
}
