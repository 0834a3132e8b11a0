// Stand-in for the game engine (not the engine itself): EngineHost, the engine's driver that the
// host and the tests call. It keeps the objects, runs frames at a fixed time step (pending Start,
// Update, coroutines, Invoke timers, LateUpdate, end-of-frame coroutines, deferred destroys),
// loads scenes from the scene table, serves prefabs from the prefab table, and dumps the screen.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float FrameTime = 1f / 30f;
        public static System.IO.TextWriter LogWriter = Console.Error;

        internal sealed class Timer { public MonoBehaviour owner; public string method; public double due; public float rate; }

        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<Timer> s_Timers = new List<Timer>();
        static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<GameObject>> s_Prefabs = new Dictionary<string, Func<GameObject>>();
        internal static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
        internal static bool s_CreatingAsset;
        internal static double s_Time, s_LevelLoadTime;
        internal static int s_FrameCount;
        internal static string s_LoadedLevel = "";
        static string s_PendingScene;

        public static void RegisterScene(string name, Action build) { s_Scenes[name] = build; }

        public static void RegisterPrefab(string path, Func<GameObject> build) { s_Prefabs[path] = build; s_Loaded.Remove(path + "|"); }

        internal static void Register(Component c) { if (c is MonoBehaviour mb) s_Behaviours.Add(mb); }

        internal static void Unregister(Component c)
        {
            if (c is MonoBehaviour mb) s_Behaviours.Remove(mb);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, s_Time + delay));
        }

        // Scene objects, parents before children; inactive ones only when asked.
        internal static IEnumerable<GameObject> SceneObjects(bool includeInactive)
        {
            foreach (GameObject root in Roots())
                foreach (GameObject go in Walk(root, includeInactive)) yield return go;
        }

        static IEnumerable<GameObject> Walk(GameObject go, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) yield break;
            yield return go;
            foreach (Transform c in go.transform.m_Children.ToArray())
                foreach (GameObject g in Walk(c.m_GameObject, includeInactive)) yield return g;
        }

        static List<GameObject> Roots()
        {
            return s_Objects.FindAll(go => go.transform.m_Parent == null && !go.m_IsAsset && !go.m_Destroyed);
        }

        public static void Frame()
        {
            LoadPendingScene();
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (!b.m_Started && Runs(b)) { b.m_Started = true; Messages.Call(b, "Start"); }
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Started && Runs(b)) Messages.Call(b, "Update");
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.Ready(false) && c.m_Owner.m_GameObject.activeInHierarchy) c.Step();
            foreach (Timer t in s_Timers.ToArray())
            {
                if (t.due > s_Time || t.owner.m_Destroyed || !s_Timers.Contains(t)) continue;
                if (t.rate > 0f) t.due += t.rate; else s_Timers.Remove(t);
                if (!Messages.Call(t.owner, t.method))
                    Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
            }
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Started && Runs(b)) Messages.Call(b, "LateUpdate");
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.Ready(true) && c.m_Owner.m_GameObject.activeInHierarchy) c.Step();
            foreach (KeyValuePair<Object, double> d in s_PendingDestroy.ToArray())
                if (d.Value <= s_Time) { s_PendingDestroy.Remove(d); d.Key.DestroyNow(); }
            LoadPendingScene();
            s_Time += FrameTime;
            s_FrameCount++;
        }

        static bool Runs(MonoBehaviour b) { return !b.m_Destroyed && b.m_Enabled && b.m_Awoken && b.m_GameObject.activeInHierarchy; }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        // Application.LoadLevel: done, as by the engine, at the end of the frame (one asked between
        // frames, at the start of the next), so the caller's code after it still runs in the old scene.
        internal static void LoadScene(string name) { s_PendingScene = name; }

        static void LoadPendingScene()
        {
            string name = s_PendingScene;
            if (name == null) return;
            s_PendingScene = null;
            if (!s_Scenes.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject root in Roots())
                if (!root.m_DontDestroy) root.DestroyNow();
            s_LoadedLevel = name;
            s_LevelLoadTime = s_Time;
            build();
        }

        // The object at "A/B/C" from the scene roots (inactive ones too); null if absent. A step
        // "name#n" is the n-th object of that name there (from 1), for rows named alike.
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            GameObject cur = Nth(Roots(), parts[0]);
            for (int i = 1; i < parts.Length && cur != null; i++)
                cur = Nth(cur.transform.m_Children.ConvertAll(t => t.m_GameObject), parts[i]);
            return cur;
        }

        static GameObject Nth(List<GameObject> objects, string step)
        {
            int hash = step.LastIndexOf('#'), n;
            if (objects.Exists(go => go.name == step) || hash < 0 || !int.TryParse(step.Substring(hash + 1), out n))
                return objects.Find(go => go.name == step);
            List<GameObject> named = objects.FindAll(go => go.name == step.Substring(0, hash));
            return n >= 1 && n <= named.Count ? named[n - 1] : null;
        }

        // The screen: each active object indented by its depth, with what its components tell.
        public static string Describe()
        {
            var sb = new StringBuilder();
            foreach (GameObject root in Roots()) Describe(root, 0, sb);
            return sb.ToString();
        }

        // A NUL (the rest of a fixed-size text field) draws nothing on screen.
        static void Describe(GameObject go, int depth, StringBuilder sb)
        {
            if (!go.activeInHierarchy) return;
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (Component c in go.m_Components)
            {
                string d = c.m_Destroyed ? null : c.Describe();
                if (!string.IsNullOrEmpty(d)) sb.Append(" [").Append(d.Replace("\r", "").Replace("\n", "\\n").Replace("\0", "")).Append(']');
            }
            sb.Append('\n');
            foreach (Transform child in go.transform.m_Children) Describe(child.m_GameObject, depth + 1, sb);
        }

        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.m_Parent == null) go.DestroyNow();
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Timers.Clear();
            s_PendingDestroy.Clear();
            s_Loaded.Clear();
            s_Time = s_LevelLoadTime = 0;
            s_FrameCount = 0;
            s_LoadedLevel = "";
            s_PendingScene = null;
        }
    }
}
