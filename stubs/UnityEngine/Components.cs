// Stand-in for Unity's components and assets (audio, particles, animator, renderers, camera, text
// mesh, 2D physics bodies, colliders, contacts and joints). They hold the values the scripts set;
// there is no sound device, no drawing and no collision detection.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Material : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public float volume = 1;
        public bool mute;
        public AudioClip clip;
        /// <summary>Not Unity's: the clip and volume that PlayOneShot was last given.</summary>
        public AudioClip oneShotClip;
        public float oneShotVolume;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void Pause() => isPlaying = false;

        public void UnPause() => isPlaying = true;

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            oneShotClip = clip;
            oneShotVolume = volumeScale;
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor;
        public float playbackSpeed = 1;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public float speed = 1;

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.TryGetValue(name, out var value) ? value : 0;
    }

    public class Renderer : Component
    {
        public Material material;
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        public float time;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>Holds a body's values; forces and torques change its velocities at once by the amount over mass.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale = 1;
        public float mass = 1;
        public float angularDrag = 0.05f;
        public bool simulated = true;
        float spin;
        bool frozen;
        float torques;
        Vector2 forces;

        public float angularVelocity
        {
            get => spin;
            set => spin = frozen ? 0 : value;
        }

        public bool freezeRotation
        {
            get => frozen;
            set
            {
                frozen = value;
                if (value) spin = 0;
            }
        }

        /// <summary>Torques and forces wait for the next physics step, which Engine.Step runs.</summary>
        public void AddTorque(float torque) => torques += torque;

        public void AddRelativeForce(Vector2 force) => forces += force;

        internal void PhysicsStep()
        {
            angularVelocity += torques / mass;
            velocity += forces / mass;
            torques = 0;
            forces = default;
        }
    }

    public class Collider2D : Behaviour { }

    public class PolygonCollider2D : Collider2D { }

    /// <summary>A contact that the host or a test sends: the other object, the relative velocity and the contact points.</summary>
    public class Collision2D
    {
        public GameObject gameObject;
        public Vector2 relativeVelocity;
        public ContactPoint2D[] contacts = new ContactPoint2D[0];
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
    }

    public class HingeJoint2D : Joint2D { }
}
