// Stand-in for the Unity player loop and scene loading (UnityEngine.SceneManagement): the host
// registers a builder per scene build index and runs frames; scripts load scenes by index.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int? pending;
        internal static int activeScene = -1;

        public static bool QuitRequested { get; internal set; }
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.IsPrefab).ToList(); } }

        /// <summary>Makes an object and its children a prefab: its scripts don't run and it is not
        /// part of the scene, but it can be looked into and copied.</summary>
        public static void MarkPrefab(GameObject go) { go.prefab = true; }

        public static void RegisterScene(int buildIndex, Action build) { builders[buildIndex] = build; }

        internal static void Request(int buildIndex) { pending = buildIndex; }

        public static void Load(int buildIndex)
        {
            pending = null;
            foreach (GameObject go in objects.ToList())
                if (!go.destroyed && go.transform.parent == null && !go.kept) go.DestroyTree();
            activeScene = buildIndex;
            var before = new HashSet<GameObject>(objects);
            loading = true;
            try { builders[buildIndex](); }
            finally { loading = false; }
            foreach (GameObject go in objects.ToList())
                if (!before.Contains(go) && go.transform.parent == null) go.Activate();
            foreach (GameObject go in objects.ToList())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) mb.Begin();
        }

        public static void Frame(float deltaTime)
        {
            if (pending.HasValue) Load(pending.Value);
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (GameObject go in objects.Where(g => !g.IsPrefab).ToList())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (pending.HasValue) break;
                    mb.Frame();
                }
            if (pending.HasValue) Load(pending.Value);
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) if (go.transform.parent == null) go.DestroyTree();
            objects.Clear();
            pending = null;
            activeScene = -1;
            QuitRequested = false;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Host.Request(sceneBuildIndex); }
        public static Scene GetActiveScene() { return new Scene { buildIndex = Host.activeScene }; }
    }
}
