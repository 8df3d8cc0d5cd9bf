// Stand-in for the engine's components that only hold values (UnityEngine: AudioSource,
// ParticleSystem, Renderer, Material, Rigidbody, colliders, Collision, Animator, Canvas;
// UnityEngine.UI: Text, Image; UnityEngine.Rendering: BlendMode; UnityEngine.PostProcessing:
// PostProcessingBehaviour). Nothing is drawn or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Once Play is called, isPlaying stays true, because nothing in this stub clears it.
        /// Unity's AudioSource.isPlaying goes false when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class ParticleSystem : Component
    {
        public float startLifetime = 1;
        public bool isPlaying { get; private set; }
        internal bool emitting = true;
        /// <summary>
        /// As with AudioSource here, isPlaying never returns to false. Unity's goes false once the
        /// system stops or finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
        public EmissionModule emission { get { return new EmissionModule { system = this }; } }

        public struct EmissionModule
        {
            internal ParticleSystem system;
            public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
        }
    }

    public class Material
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Color color = Color.white;
        public int renderQueue = -1;

        public Material() { }

        public Material(Material source)
        {
            values = new Dictionary<string, float>(source.values);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            keywords = new HashSet<string>(source.keywords);
            color = source.color;
            renderQueue = source.renderQueue;
        }

        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetInt(string name, int value) { values[name] = value; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 offset;
            return offsets.TryGetValue(name, out offset) ? offset : new Vector2(0, 0);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material[] sharedMaterials = { new Material() };
        bool own;

        public Material sharedMaterial { get { return sharedMaterials[0]; } }
        public Material material { get { return materials[0]; } }

        /// <summary>
        /// The renderer's own copies: the first read copies the shared materials, as the engine does.
        /// </summary>
        public Material[] materials
        {
            get
            {
                if (!own)
                {
                    own = true;
                    sharedMaterials = sharedMaterials.Select(m => new Material(m)).ToArray();
                }
                return sharedMaterials;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public class Collider2D : Component { }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    /// <summary>
    /// What the host hands to OnCollisionEnter, Stay and Exit, as the physics engine would.
    /// </summary>
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public GameObject gameObject { get { return collider.gameObject; } }

        public Collision(Collider collider)
        {
            this.collider = collider;
            // The stub reports exactly one contact point, placed at the other collider's own
            // position. Unity reports the points where the bodies actually touch.
            contacts = new[] { new ContactPoint { point = collider.transform.position } };
        }
    }

    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    public class Animator : Behaviour
    {
        readonly Dictionary<AvatarIKGoal, float> positionWeights = new Dictionary<AvatarIKGoal, float>();
        readonly Dictionary<AvatarIKGoal, float> rotationWeights = new Dictionary<AvatarIKGoal, float>();
        readonly Dictionary<AvatarIKGoal, Vector3> positions = new Dictionary<AvatarIKGoal, Vector3>();
        readonly Dictionary<AvatarIKGoal, Quaternion> rotations = new Dictionary<AvatarIKGoal, Quaternion>();

        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { positionWeights[goal] = value; }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { rotationWeights[goal] = value; }
        public void SetIKPosition(AvatarIKGoal goal, Vector3 value) { positions[goal] = value; }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion value) { rotations[goal] = value; }
        public float GetIKPositionWeight(AvatarIKGoal goal) { float w; return positionWeights.TryGetValue(goal, out w) ? w : 0; }
        public float GetIKRotationWeight(AvatarIKGoal goal) { float w; return rotationWeights.TryGetValue(goal, out w) ? w : 0; }
        public Vector3 GetIKPosition(AvatarIKGoal goal) { Vector3 p; return positions.TryGetValue(goal, out p) ? p : Vector3.zero; }
    }

    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount = 1;
        public Color color = Color.white;
    }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
}

namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour { }
}
