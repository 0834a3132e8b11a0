// Stand-in for the game engine (not the engine itself): Resources.Load. A path with a prefab in
// EngineHost's prefab table gives that prefab; another GameObject path gives a blank prefab named
// after its last part; a text asset is read from the Resources folder beside the program when the
// game ships that file; textures, sounds and other assets are blank placeholders.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(GameObject)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + (systemTypeInstance == typeof(GameObject) ? "" : systemTypeInstance.FullName);
            if (EngineHost.s_Loaded.TryGetValue(key, out Object found) && found != null) return found;
            Object asset;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
            {
                EngineHost.s_CreatingAsset = true;
                try { asset = new GameObject(last); }
                finally { EngineHost.s_CreatingAsset = false; }
                EngineHost.s_Prefabs.TryGetValue(path, out ((GameObject)asset).m_PrefabBuilder);
            }
            else if (typeof(Component).IsAssignableFrom(systemTypeInstance)) return null;
            else
            {
                asset = (Object)Activator.CreateInstance(systemTypeInstance == typeof(Texture) ? typeof(Texture2D) : systemTypeInstance, true);
                asset.name = last;
                TextAsset text = asset as TextAsset;
                if (text != null)
                {
                    // The game's data files ship in a Resources folder beside the program.
                    foreach (string extension in new[] { ".xml", ".txt", ".bytes" })
                    {
                        string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", path + extension);
                        if (System.IO.File.Exists(file)) text.m_Bytes = System.IO.File.ReadAllBytes(file);
                    }
                }
            }
            EngineHost.s_Loaded[key] = asset;
            return asset;
        }
    }
}
