// Stand-in for the content server that a game's content (its assets) is fetched from: a fetch is
// answered on the simulated clock, its progress rising evenly from 0 to 1 over FetchSeconds; nothing
// is fetched.
using UnityEngine;

namespace ContentDelivery
{
    public static class ContentServer
    {
        public static float FetchSeconds = 3f;

        /// <summary>Starts fetching the named game's content.</summary>
        public static ContentFetch Fetch(string game) => new ContentFetch(Time.time);
    }

    /// <summary>One fetch: how far it has come (0 to 1) and whether it is done.</summary>
    public class ContentFetch
    {
        readonly float m_StartedAt;

        internal ContentFetch(float startedAt)
        {
            m_StartedAt = startedAt;
        }

        public float progress => Mathf.Clamp01((Time.time - m_StartedAt) / ContentServer.FetchSeconds);
        public bool isDone => progress >= 1f;
    }
}
