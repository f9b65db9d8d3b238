// Stand-in for the engine's scene loading: a scene is loaded by name as an empty scene (scenes are not
// written); the load finishes at the end of the next frame, clears the objects not kept across loads
// and raises sceneLoaded.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, AsyncOperation op)> s_Pending = new List<(string, AsyncOperation)>();
        static Scene s_Active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        static SceneManager()
        {
            Host.FrameServices += dt => Finish();
            Host.ResetHooks += () => { s_Pending.Clear(); s_Active = default(Scene); };
        }

        public static Scene GetActiveScene() => s_Active;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            s_Pending.Add((sceneName, op));
            return op;
        }

        static void Finish()
        {
            var due = new List<(string name, AsyncOperation op)>(s_Pending);
            s_Pending.Clear();
            foreach (var (name, op) in due)
            {
                Host.UnloadScene();
                s_Active = new Scene { name = name };
                op.isDone = true;
                sceneLoaded?.Invoke(s_Active, LoadSceneMode.Single);
            }
        }
    }
}
