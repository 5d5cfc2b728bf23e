/*
 * Spins a rigidbody wheel about its local x axis while the up or down arrow is held, and passes
 * its spin rate to a shader property on a motion-vector material.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    public float acceleration;
    public Renderer motionVectorRenderer;

    Rigidbody m_Rigidbody;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // A higher cap lets the wheel spin past the rate at which the shader value stops changing.
        m_Rigidbody.maxAngularVelocity = 100f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0f, 0f) * (Time.deltaTime / Time.fixedDeltaTime), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0f, 0f) * (Time.deltaTime / Time.fixedDeltaTime), ForceMode.Acceleration);
        }

        // For example, an x spin of -50 rad/s gives 0.5, which is clamped to 0.25, so any spin
        // beyond 25 rad/s in either direction shows the same value.
        var motionAmount = -m_Rigidbody.angularVelocity.x / 100;

        if (motionVectorRenderer)
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionAmount, -.25f, .25f));
    }

    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }
}
