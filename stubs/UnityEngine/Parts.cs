// Stand-in for the Unity engine (UnityEngine.dll): components and assets. Only the members that
// the game's scripts and the host example call; nothing is drawn or played, sounds are printed.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A box: the transform's position plus or minus size / 2.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal static bool inside(Vector3 centre, Vector3 size, Vector3 point)
        {
            return Math.Abs(point.x - centre.x) <= size.x / 2 && Math.Abs(point.y - centre.y) <= size.y / 2;
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture2D texture;
        public Vector3 size = new Vector3(1, 1, 1);

        public bool HitTest(Vector3 screenPosition)
        {
            return Collider.inside(transform.position, size, screenPosition);
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Material
    {
        public Texture2D mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool enabled = true;

        internal override Component copy_to(GameObject owner)
        {
            Renderer copy = (Renderer)base.copy_to(owner);
            copy.material = new Material { mainTexture = material.mainTexture };
            return copy;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Debug.Log("AudioSource.Play " + clip.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("AudioSource.PlayOneShot " + clip.name);
        }
    }

    /// <summary>
    /// No simulation: velocity is kept as set, forces add up in force for the host to show.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 force;

        public void AddForce(Vector3 force)
        {
            this.force = this.force + force;
        }

        /// <summary>
        /// Pushes the body away from the centre, lowered by upwardsModifier, with less force the
        /// farther it is; a body outside the radius gets nothing.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            explosionPosition.y -= upwardsModifier;
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance > 0 && distance <= explosionRadius)
                AddForce(away * (explosionForce * (1 - distance / explosionRadius) / distance));
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
