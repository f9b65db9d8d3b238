// Stand-in for the engine's assets and built-in components: art is a blank placeholder with a name;
// audio, animators, particles and text meshes record what is played or set so a run can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Texture2D : Object { }

    public class Material : Object { }

    public class Mesh : Object { }

    /// <summary>A blank clip; length is its playing time on the clock.</summary>
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];
        public byte[] bytes => m_Bytes;
        public string text => System.Text.Encoding.UTF8.GetString(m_Bytes);
    }

    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }

    [System.Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Color color;
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour
    {
        [SerializeField] int m_SortingOrder;
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        public bool overrideSorting { get; set; }
    }

    /// <summary>Records the state played and the bools set.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        public string CurrentState { get; private set; }

        public void Play(string stateName) => Play(stateName, -1, 0f);
        public void Play(string stateName, int layer, float normalizedTime) { CurrentState = stateName; }
        public void SetBool(string name, bool value) { Bools[name] = value; }
        public bool GetBool(string name) => Bools.TryGetValue(name, out bool v) && v;
    }

    /// <summary>Plays a clip on the clock: playing until Stop, or until the clip's length has passed unless it loops.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_Mute;
        [SerializeField] float m_Volume = 1f;
        bool m_Playing;
        bool m_Paused;
        float m_StartedAt;

        /// <summary>Every clip started on this source, in order, one-shots included.</summary>
        public readonly List<string> Played = new List<string>();

        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool mute { get { return m_Mute; } set { m_Mute = value; } }
        public float volume { get { return m_Volume; } set { m_Volume = value; } }

        public bool isPlaying => m_Playing && m_Clip != null && (m_Loop || Time.time - m_StartedAt < m_Clip.length);

        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
            m_StartedAt = Time.time;
            if (m_Clip != null) Played.Add(m_Clip.name);
        }

        public void Stop() { m_Playing = m_Paused = false; }

        public void Pause() { if (m_Playing) { m_Playing = false; m_Paused = true; } }

        public void UnPause() { if (m_Paused) { m_Playing = true; m_Paused = false; } }

        public void PlayOneShot(AudioClip clip) { if (clip != null) Played.Add(clip.name); }
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class MeshFilter : Component
    {
        [SerializeField] Mesh m_Mesh;
        public Mesh mesh { get { return m_Mesh; } set { m_Mesh = value; } }
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
    }

    public class TextMesh : Component
    {
        [SerializeField] string m_Text = "";
        public string text { get { return m_Text; } set { m_Text = value; } }
    }
}
