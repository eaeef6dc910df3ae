// Stand-in for the Unity engine, not Unity itself: the built-in components the scripts use, each
// holding its state and showing it on the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.FormattableString;

namespace UnityEngine
{
    public class Animator : Component
    {
        /// <summary>
        /// This stub accepts any parameter name, giving false or 0 for one never set; Unity warns
        /// when the controller lacks the parameter.
        /// </summary>
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        public void SetBool(string name, bool value) => bools[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);

        public void SetFloat(string name, float value) => floats[name] = value;

        internal override string Show() => "Animator " + string.Join(", ",
            bools.Select(p => $"{p.Key} {p.Value}").Concat(floats.Select(p => Invariant($"{p.Key} {p.Value}"))));
    }

    public class AudioSource : Component
    {
        bool played;

        public bool isPlaying => played && gameObject.activeInHierarchy;

        public void Play() => played = true;

        public void Stop() => played = false;

        internal override string Show() => isPlaying ? "playing" : "silent";
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;

        internal override string Show() => isKinematic ? "kinematic" : "dynamic";
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box of size times scale around the position.</summary>
    public class BoxCollider2D : Collider2D
    {
        /// <summary>
        /// This stub uses a Vector3 and has no offset, whereas Unity's size is a Vector2.
        /// </summary>
        public Vector3 size = new Vector3(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 p = transform.position, q = other.transform.position, s = transform.localScale, r = other.transform.localScale;
            return Math.Abs(p.x - q.x) * 2 < size.x * s.x + other.size.x * r.x
                && Math.Abs(p.y - q.y) * 2 < size.y * s.y + other.size.y * r.y;
        }
    }

    public class Renderer : Component
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);

        internal override string Show() => "colour " + color;
    }

    public class CanvasGroup : Component
    {
        float shown = 1;

        public float alpha { get => shown; set => shown = Mathf.Clamp01(value); }

        internal override string Show() => Invariant($"alpha {alpha}");
    }
}
