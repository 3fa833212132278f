// Stand-in for Unity's object model: game objects, their components and the scene lists that
// Engine.cs runs. Plain values only: nothing is drawn and no physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>Puts an active copy of a game object (its components and children too) in the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The cast throws for a component, which Unity accepts by cloning its object and
            // returning the copied component; the copy is also always made active, where Unity
            // keeps the original's active state.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.activeSelf = true;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Takes a game object and its children out of the scene, or a component off its object. A
        /// call during a frame takes the object out at the end of the frame, as Unity does: till then
        /// Find and FindWithTag still see it.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                if (Engine.inFrame) Engine.doomed.Add(go);
                else Engine.Destroy(go);
            }
            else if (obj is Component c && c.gameObject != null)
            {
                // A component goes at once, even during a frame, where Unity removes it at the end
                // of the frame.
                c.gameObject.components.Remove(c);
            }
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.owner = this;
            components.Add(transform);
            Engine.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent here, where Unity sends them to the object's
            // scripts.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.owner = this;
            components.Add(c);
            return c;
        }

        /// <summary>Calls the method of that name on every script of the object, with the value if it takes one.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(b, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, where Unity throws.
            return Engine.Active().FirstOrDefault(g => g.tag == tag);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.transform.position = transform.position;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.transform.SetParent(parent);
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component clone = c.Clone();
                clone.owner = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 euler;

        /// <summary>
        /// A plain stored value: moving a parent does not move its children here, unlike Unity,
        /// whose world position follows the parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Transform parent { get; private set; }

        /// <summary>Read back in 0–360 on each axis.</summary>
        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Quaternion.Normalize(value.x), Quaternion.Normalize(value.y), Quaternion.Normalize(value.z)); }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(euler); }
            set { euler = value.eulerAngles; }
        }

        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>Moves in the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        /// <summary>A direct child by name, active or not.</summary>
        public Transform FindChild(string name)
        {
            return children.FirstOrDefault(t => t.name == name);
        }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (newParent != null) newParent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float waitLeft;
        internal int frame;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Material : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are ignored; Unity makes a texture of that size.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public RigidbodyConstraints constraints;
    }

    /// <summary>Keeps the name of the clip playing; nothing is animated.</summary>
    public class Animation : Behaviour
    {
        private string playing;

        public bool Play(string animation)
        {
            playing = animation;
            // Always true, for any name; Unity returns false when the object has no clip of that
            // name.
            return true;
        }

        public void Stop(string name)
        {
            if (playing == name) playing = null;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>Built by the host from the other object of a contact.</summary>
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
    }
}
