/*
 * Stand-in for the Unity engine's components the scripts use: Camera, Animator, AudioSource and
 * AudioClip, ParticleSystem, Rigidbody (velocities and forces only: no gravity, no collisions),
 * HingeJoint, Collider, Renderer, LineRenderer, Material and Shader.
 */
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        float animationSpeed = 1;

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) == value) return;
            bools[name] = value;
            Engine.Print($"anim {gameObject.Path} {name}={value}");
        }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }

        public float speed
        {
            get { return animationSpeed; }
            set { if (Engine.Changed(ref animationSpeed, value)) Engine.Print($"speed {gameObject.Path} {Engine.Text(value)}"); }
        }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        float sourceVolume = 1;
        bool muted;

        public AudioClip clip;
        public bool loop;

        public float volume
        {
            get { return sourceVolume; }
            set { if (Engine.Changed(ref sourceVolume, value)) Engine.Print($"volume {gameObject.Path} {Engine.Text(value)}"); }
        }

        public bool mute
        {
            get { return muted; }
            set { if (Engine.Changed(ref muted, value)) Engine.Print($"mute {gameObject.Path} {value}"); }
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!muted) Engine.Print($"sound {clip?.name} {Engine.Text(volumeScale)}");
        }

        public void Play() { Engine.Print($"music {clip?.name} {Engine.Text(sourceVolume)}"); }
    }

    public class ParticleSystem : Component
    {
        bool playing = true;

        public void Play() { Show(true); }
        public void Pause() { Show(false); }

        void Show(bool play)
        {
            if (playing == play) return;
            playing = play;
            Engine.Print($"particles {gameObject.Path} {(play ? "play" : "pause")}");
        }
    }

    public class Rigidbody : Component
    {
        bool kinematic;

        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7;
        public RigidbodyConstraints constraints;

        // A kinematic body takes no forces and does not move.
        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (value) velocity = angularVelocity = Vector3.zero;
            }
        }

        // Mass 1, so a force and an acceleration both change the velocity by force x
        // fixedDeltaTime: as in the engine, each one added acts over a single physics step,
        // however long the frame that added it.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            // The mode is ignored here, unlike Unity, where Impulse changes the velocity by force
            // / mass and VelocityChange by force, at once and without fixedDeltaTime.
            if (!kinematic) velocity += force * Time.fixedDeltaTime;
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            // Unlike Unity, the torque is not turned from the body's local axes into world axes,
            // and the mode is ignored.
            if (kinematic) return;
            angularVelocity += torque * Time.fixedDeltaTime;
            if (angularVelocity.magnitude > maxAngularVelocity)
            {
                angularVelocity.Normalize();
                angularVelocity *= maxAngularVelocity;
            }
        }

        internal void Step(float deltaTime)
        {
            if (kinematic) return;
            transform.position += velocity * deltaTime;
            // Only a full FreezeRotation stops rotation here, and position constraints are
            // ignored; Unity freezes each axis it is given, position and rotation alike.
            if ((constraints & RigidbodyConstraints.FreezeRotation) == 0)
                transform.Rotate(angularVelocity * (deltaTime * Mathf.Rad2Deg));
        }
    }

    public class HingeJoint : Component { }

    public class Collider : Component { }

    public class Renderer : Component
    {
        public Material material;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];

        public int positionCount
        {
            get { return positions.Length; }
            set { System.Array.Resize(ref positions, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Length)
                Engine.Print($"error LineRenderer.SetPosition index {index} out of bounds on {gameObject.Path}");
            else positions[index] = position;
        }

        public Vector3 GetPosition(int index) { return positions[index]; }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        public static Shader Find(string name)
        {
            // Any non-empty name gives a shader here; Unity returns null for a shader it cannot
            // find.
            return string.IsNullOrEmpty(name) ? null : new Shader { name = name };
        }

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Shader shader { get; }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader.name;
        }

        public void SetFloat(int nameID, float value) { floats[nameID] = value; }
        public float GetFloat(int nameID) { return floats.TryGetValue(nameID, out float value) ? value : 0; }
    }
}
