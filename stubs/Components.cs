// Stand-in for the Unity engine (not Unity): cameras, physics, rendering and audio components.
// Nothing is drawn, heard or simulated: each component keeps the state that scripts set, and
// AudioSource.played and Animator.state let the host see what was played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }

        /// <summary>
        /// The first enabled camera on an active object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                return Engine.world.objects
                    .Where(o => o.Active && o.CompareTag("MainCamera"))
                    .SelectMany(o => o.components.OfType<Camera>())
                    .FirstOrDefault(c => c.enabled);
            }
        }

        /// <summary>
        /// A ray from the camera along its forward.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(transform.position, transform.forward);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            direction.Normalize();
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        internal Collider collider;
    }

    public static class Physics
    {
        const float Radius = 0.5f;

        /// <summary>
        /// Each enabled collider on an active object is a sphere of radius 0.5 round its position;
        /// the nearest one ahead of the ray is hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            foreach (Collider c in Engine.world.objects.Where(o => o.Active).SelectMany(o => o.components.OfType<Collider>()))
            {
                Vector3 toCentre = c.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float miss = Vector3.Dot(toCentre, toCentre) - along * along;
                if (!c.enabled || miss > Radius * Radius)
                {
                    continue;
                }
                float distance = along - (float)System.Math.Sqrt(Radius * Radius - miss);
                if (distance >= 0f && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    /// <summary>
    /// What the host sends with OnCollisionEnter.
    /// </summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    /// <summary>
    /// A body of mass 1 whose velocity takes the forces; nothing moves it.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        /// <summary>
        /// A force over one fixed step of 0.02 s.
        /// </summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * 0.02f;
        }

        /// <summary>
        /// Pushes away from explosionPosition, less with distance, nothing beyond the radius.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance <= explosionRadius)
            {
                away.Normalize();
                AddForce(away * (explosionForce * (1f - distance / explosionRadius)));
            }
        }
    }

    public class Renderer : Component
    {
        Material own;

        public bool enabled { get; set; } = true;

        /// <summary>
        /// The renderer's own material, made on first use.
        /// </summary>
        public Material material
        {
            get { return own ?? (own = new Material()); }
            set { own = value; }
        }

        public Material[] materials
        {
            get { return new[] { material }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }

    /// <summary>
    /// The arrays' getters return copies, as the engine's do.
    /// </summary>
    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Vector3[] norms = new Vector3[0];
        Vector2[] uvs = new Vector2[0];
        int[] tris = new int[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])verts.Clone(); }
            set { verts = (Vector3[])value.Clone(); }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])norms.Clone(); }
            set { norms = (Vector3[])value.Clone(); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])uvs.Clone(); }
            set { uvs = (Vector2[])value.Clone(); }
        }

        public int[] triangles
        {
            get { return (int[])tris.Clone(); }
            set { tris = (int[])value.Clone(); }
        }

        public int subMeshCount
        {
            get { return tris.Length > 0 ? 1 : 0; }
        }

        public int[] GetTriangles(int submesh)
        {
            return triangles;
        }

        /// <summary>
        /// Each vertex's normal is the mean direction of the faces that use it.
        /// </summary>
        public void RecalculateNormals()
        {
            Vector3[] sums = new Vector3[verts.Length];
            for (int i = 0; i + 2 < tris.Length; i += 3)
            {
                Vector3 a = verts[tris[i]];
                Vector3 face = Vector3.Cross(verts[tris[i + 1]] - a, verts[tris[i + 2]] - a);
                for (int j = 0; j < 3; j++)
                {
                    sums[tris[i + j]] += face;
                }
            }
            for (int i = 0; i < sums.Length; i++)
            {
                sums[i].Normalize();
            }
            norms = sums;
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class Light : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The name of the state last passed to Play.
        /// </summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    /// <summary>
    /// Records what it plays in played; a disabled source, or one on an inactive object, plays
    /// nothing.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public bool ignoreListenerPause { get; set; }

        public void Play()
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (enabled && gameObject.Active)
            {
                played.Add(clip);
            }
        }
    }

    public class AudioClip : Object
    {
    }
}
