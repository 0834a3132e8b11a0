using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scene table: what each scene and scene prefab of the game holds (the engine's scene files
    /// are not part of the sources). A component is named by its class, so a class that is not in
    /// the build yet leaves its object blank.
    /// </summary>
    public static class Scenes
    {
        // Scene prefabs: each is one object with the scene's Root (which makes its context) and its
        // view, as SceneManager.CreatScene expects the view on the prefab's top object.
        static readonly string[][] Prefabs =
        {
            new[] { "ScenePrefab/LoginScene", "LoginView" },
            new[] { "ScenePrefab/MainScene", "HallRoot", "HallView" },
            new[] { "ScenePrefab/RoomScene", "GameRoot", "GameView" },
            new[] { "ScenePrefab/LiveScene", "LiveRoot", "LiveView" },
            new[] { "ScenePrefab/LiveListScene", "BoradcastRoot", "BroadcastView" },
            new[] { "ScenePrefab/ChessBookListScene", "ChessBookListRoot", "ChessBookListView" },
            new[] { "ScenePrefab/RecordScene", "Record_Root", "Record_GameView" },
            new[] { "ScenePrefab/MailScene", "MailRoot", "MailView" },
            new[] { "ScenePrefab/GuideScene", "GuideRoot", "GuideView" },
            new[] { "ScenePrefab/DanRemouldScene", "DanRemouldRoot", "DanRemouldView" },
            new[] { "ScenePrefab/FriendRoomListScene", "FriendRoomListRoot", "FriendRoomListView" },
            new[] { "ScenePrefab/PhotoRecognitionScene", "PhotoRecognitionRoot", "PhotoRecognitionView" },
            new[] { "ScenePrefab/FriendScene", "FriendView" },
        };

        public static void Register()
        {
            foreach (string[] prefab in Prefabs)
            {
                string[] entry = prefab;
                EngineHost.RegisterPrefab(entry[0], () => Make(entry[0].Substring(entry[0].LastIndexOf('/') + 1), entry, 1));
            }
            RegisterPanels("IUIBase", "UIName", "UIPrefabs/");
            RegisterPanels("INotificationBase", "NotificationName", "NotificationPrefabs/");
            EngineHost.RegisterScene("RootScene", RootScene);
        }

        /// <summary>
        /// The panels that UIManager.Open and NotificationManager.Add load by name: each is a prefab
        /// named as its view's UIName / NotificationName, holding that view (after its Root, where
        /// the panel has its own context).
        /// </summary>
        static void RegisterPanels(string interfaceName, string nameProperty, string folder)
        {
            Type panel = Find(interfaceName);
            if (panel == null)
            {
                return;
            }
            foreach (Type type in panel.Assembly.GetTypes())
            {
                if (type.IsAbstract || !panel.IsAssignableFrom(type) || !typeof(Component).IsAssignableFrom(type))
                {
                    continue;
                }
                string name;
                try
                {
                    object view = RuntimeHelpers.GetUninitializedObject(type);
                    name = (string)type.GetProperty(nameProperty).GetValue(view);
                }
                catch (Exception)
                {
                    continue;
                }
                Type root = Find(type.Name.Replace("View", "Root"));
                string[] components = root != null && root != type ? new[] { name, root.Name, type.Name } : new[] { name, type.Name };
                EngineHost.RegisterPrefab(folder + name, () => Make(components[0], components, 1));
            }
        }

        /// <summary>
        /// The scene that StartAppCommand loads: the scene manager with the login scene as its
        /// default scene and the popup layers, the global services, and the global context.
        /// </summary>
        static void RootScene()
        {
            GameObject services = Make("Services", new[] { "", "AssetManger", "HttpRequest", "GameObjectCachePool", "ShareSounds" }, 1);

            GameObject manager = new GameObject("SceneManager");
            manager.SetActive(false);
            Transform nowScene = manager.transform.Find("ChildScene/NowScene");
            GameObject login = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("ScenePrefab/LoginScene"));
            login.name = "LoginScene";
            login.transform.parent = nowScene;
            Type sceneManager = Find("SceneManager");
            if (sceneManager != null)
            {
                Component component = manager.AddComponent(sceneManager);
                sceneManager.GetField("DefaultScene").SetValue(component, login);
            }
            Add(manager.transform.Find("UI").gameObject, "NotificationManager");
            manager.SetActive(true);

            GameObject global = Make("GlobalRoot", new[] { "", "GlobalRoot" }, 1);
            Add(global.transform.Find("GlobalView").gameObject, "GlobalView");
        }

        static GameObject Make(string name, string[] components, int first)
        {
            GameObject go = new GameObject(name);
            for (int i = first; i < components.Length; i++)
            {
                Add(go, components[i]);
            }
            return go;
        }

        static void Add(GameObject go, string typeName)
        {
            Type type = Find(typeName);
            if (type == null)
            {
                Debug.LogWarning("scene table: " + typeName + " is not in the build; " + go.name + " stays blank");
                return;
            }
            go.AddComponent(type);
        }

        internal static Type Find(string typeName)
        {
            return typeof(EngineHost).Assembly.GetType(typeName);
        }
    }
}
