using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The scene table: what each scene and scene prefab of the game holds (the engine's scene files
    /// are not part of the sources). A component is named by its class, so a class that is not in
    /// the build yet leaves its object blank.
    /// </summary>
    public static partial class Scenes
    {
        // Scene prefabs: each is one object with the scene's Root (which makes its context) and its
        // view, as SceneManager.CreatScene expects the view on the prefab's top object. An entry
        // "A/B=Type" puts the program's own component Type on the prefab's child A/B; "A/B>Method"
        // makes a click on the child A/B run the view's Method (the button's onClick set in the
        // editor; a method no component of the prefab's top object has is run on the component
        // below that has it); "A/B#key" is an input field whose text is kept in PlayerPrefs under
        // key; "A/B|Vertical" is a scroll view that moves that way (the editor's Movement); "A/B!"
        // is a child that starts hidden; "A/B<Method" is an input whose submit (the return key)
        // runs the view's Method (the input's On Submit set in the editor); "A/B>Method(Field)" is
        // a click whose method takes the editor's parameter: the value of the view's field Field;
        // "A/B>Type.Method" is a click that runs Method of the prefab's component Type (on the top
        // object or a child).
        static readonly string[][] Prefabs =
        {
            new[] { "ScenePrefab/LoginScene", "LoginRoot", "Editor_Login/Username/Input#uin", "Editor_Login/Password/Input#pwd", "LoginView",
                "sprBG/bottomBG/bn_ios/Bn_guest>LoginGuest", "sprBG/bottomBG/bn_ios/Bn_QQ>LoginQQ", "sprBG/bottomBG/bn_ios/Bn_weixin>LoginWXClick",
                "sprBG/bottomBG/bn_android/Bn_QQ_a>LoginQQ", "sprBG/bottomBG/bn_android/Bn_weixin_a>LoginWXClick", "Editor_Login/Login>OnPCLogin" },
            new[] { "ScenePrefab/MainScene", "HallRoot", "Bg/Main/room_truth/room_Sprite/AdList/ScrollView=AdListScrollView",
                "Bg/Main/room_truth/room_Sprite/LiveList/List/Grid=FriendWrapContent", "HallView",
                "Bg/Main/FnPanel/Panel/info/Info_Sprite/playermask/player>viewSelfInfo",
                "Bg/Main/room_truth/room_Sprite/RankList/DanRankTabBtn>OnDanListShow",
                "Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn>OnGoldListShow",
                "Bg/Main/room_truth/room_Sprite/RankList/ServerBtn>OnTotalServerShow",
                "Bg/Main/room_truth/room_Sprite/RankList/DanRankList|Vertical", "Bg/Main/room_truth/room_Sprite/RankList/GoldRankList|Vertical",
                "Bg/Main/room_truth/room_Sprite/RankList/ServerDanRankList|Vertical", "Bg/Main/room_truth/room_Sprite/RankList/ServerGoldRankList|Vertical",
                "Bg/Main/room_truth/room_Sprite/RankList/Top/back>OnClickUpArrow",
                "Bg/Main/room_truth/room_Sprite/RankList/GoldRankTabBtn/Forground/Label=UILabel",
                "Bg/select/QuickAndSlowrenji/Bg/0=UIButton", "Bg/select/QuickAndSlowrenji/Bg/1=UIButton", "Bg/select/QuickAndSlowrenji/Bg/2=UIButton",
                "Bg/select/QuickAndSlowrenji/Bg/3=UIButton", "Bg=HallUIControl",
                "Bg/Main/room_truth/select_Sprite/QuickAndSlow19/Bg/quickRule/quickBtn>quickSlowClick19", "Bg/Main/room_truth/select_Sprite/QuickAndSlow19/Bg/slowRule/slowBtn>quickSlowClick19",
                "Bg/Main/room_truth/select_Sprite/QuickAndSlow13/Bg/quickRule/quickBtn>quickSlowClick13", "Bg/Main/room_truth/select_Sprite/QuickAndSlow13/Bg/slowRule/slowBtn>quickSlowClick13",
                "Bg/Main/room_truth/select_Sprite/QuickAndSlow9/Bg/quickRule/quickBtn>quickSlowClick9", "Bg/Main/room_truth/select_Sprite/QuickAndSlow9/Bg/slowRule/slowBtn>quickSlowClick9", "Bg/wqxy>wqxyClick",
                "Bg/xxdy>xxdyClick", "Bg/jcdj>jcdyClick", "Bg/Back_Btn>BackClick", "Bg/Back_Btn!", "Bg/select/renjiInterface!",
                "Bg/Main/room_truth/select_Sprite/wonderfulChess!", "Bg/Main/room_truth/select_Sprite/wonderfulChess/jcdjList!",
                "Bg/Main/room_truth/select_Sprite/LockSP/LockSp9/TipSP!", "Bg/Main/room_truth/select_Sprite/LockSP/LockSp13/TipSP!", "Bg/Main/room_truth/select_Sprite/LockSP/LockSp19/TipSP!" },
            new[] { "ScenePrefab/RoomScene", "GameRoot", "plBg/black_player/pic_mask/pic_black=UITexture", "plBg/black_player/lbName_black=UILabel", "Panel/powerTip/icon=UISprite", "CombatResult=CombatResultPannel", "CombatResult/ShareBtn/ShareButtn>ShareResult", "CombatResult!" }
                .Concat(Enumerable.Range(0, 11).Select(i => "Panel/ChatPannel/chatScroll/chatGrid/" + i + "/0=UILabel"))
                .Concat(Enumerable.Range(0, 105).Select(i => "Panel/ChatPannel/faceScroll/faceGrid/" + i + "/0=UISprite"))
                .Concat(new[] { "GameView", "Panel/bnMore>OnMoreButtonClick", "Panel/btn_giveUp_bg/btn_giveup>OnGiveUp", "Panel/btn_requestCounter_bg/RequestCounter>OnCounter",
                    "Panel_more/Bg_Sprite/btn_draw>OnDrawClick", "Panel_more/Bg_Sprite/bnStopOne>OnSkipRound", "Panel/renjiLeave>renjiLeave",
                    "Panel_more/Bg_Sprite/bnRegret>OnRetract", "Panel/bnTrend>OnTrend", "CombatResult/FuPanButton>fuPanBtnClick",
                    "plBg/Set>settingClick", "plBg/black_player/pic_mask/pic_black>viewSelfInfoDlg", "plBg/white_player/pic_mask/pic_white>viewOtherInfoDlg",
                    "Panel/chat>OnChatButtonClick", "Panel/ChatPannel/InputChat<OnChatSendClick",
                    "Panel/ChatPannel/ChatButton/icon=UISprite", "Panel/ChatPannel/FaceButton/icon=UISprite", "Panel/ChatPannel!", "plBg/top/share/SharePlatform!",
                    "CombatResult/CombatTypeLabel/moneyInfo/Label=UILabel", "CombatResult/CombatResultWinAnimation/Ani1=UISpriteAnimationMultiAtlas",
                    "CombatResult/CombatResultWinAnimation/Ani2=UISpriteAnimationMultiAtlas", "CombatResult/CombatResultWinAnimation=CombatResultAnimationController",
                    "plBg/black_player/Panel/Chat/Label=UILabel", "plBg/black_player/Panel/Chat/Face=UISprite",
                    "plBg/white_player/Panel/Chat/Label=UILabel", "plBg/white_player/Panel/Chat/Face=UISprite" }).ToArray(),
            new[] { "ScenePrefab/LiveScene", "LiveRoot", "LiveView", "plBg/Top/back>Back", "plBg/Bottom/BottomBarTry/share>ShareToChat", "plBg/ShareH5!",
                "LiveShare!", "plBg/Bottom/BottomBarNormal/chat>Discuss", "plBg/Top/collect>Collect", "plBg/Top/share>Share", "plBg/Bottom/refresh>Refresh",
                "LiveShare=LiveShare", "LiveShare=Record_Share", "LiveShare/ShareH5/Bg/shareQQ>Record_Share.ShareQQ", "LiveShare/ShareH5/Bg/shareZoom>Record_Share.ShareQQZone",
                "LiveShare/ShareH5/Bg/shareFriend>Record_Share.ShareWX", "LiveShare/ShareH5/Bg/shareWX>Record_Share.ShareWXZone", "LiveShare/ShareH5/Bg/shareCancell>Record_Share.ShareBack",
                "plBg/Top/Result!", "plBg/Top/theTrendPanel!", "plBg/Bottom/BottomBarNormal/bnTrend/close!", "plBg/Bottom/trying_hint!", "plBg/Bottom/refresh/red!", "plBg/ParentRoot/Board!" }
                // The room's own board that the share card copies, hidden (ShareBoard draws the stones):
                // each point's try-number label, hidden too.
                .Concat(Enumerable.Range(0, 361).Select(i => "plBg/ParentRoot/Board/GameObject" + i / 19 + "-" + i % 19 + "/GameObject" + i / 19 + "-" + i % 19 + "_1/Label!")).ToArray(),
            new[] { "ScenePrefab/LiveListScene", "BoradcastRoot", "BG/BroadcastList/Grid=FriendWrapContent", "BG/WatchChesstList/Grid=FriendWrapContent",
                "BroadcastView", "BG/BroadcastTabBtn>OnBroadcastListShow", "BG/WatchChessTabBtn>OnWatchChessListShow", "seach/SeachBtn>SeachRoomIdBtnClick", "searchResult!" },
            new[] { "ScenePrefab/ChessBookListScene", "ChessBookListRoot", "BG/ChessBookList/qipuScroll/Grid=FriendWrapContent",
                "BG/ChessBookList/daquanscroll/Grid=FriendWrapContent", "SearchPanel/SerchScroll/Grid=FriendWrapContent", "ChessBookListView",
                "SearchPanel/SearchBtn>OnSubmitSearchChessBook", "SearchPanel/Cancel>CancelSearchPanel" },
            new[] { "ScenePrefab/RecordScene", "Record_Root", "Record_GameView" },
            new[] { "ScenePrefab/MailScene", "MailRoot", "SystemBtn/Icon=UISprite", "FriendBtn/Icon=UISprite", "systemScrollView/SystemEmail=UIGrid",
                "systemScrollView/SystemLabel=UILabel", "friendScrollView/FriendEmail=UIGrid", "friendScrollView/FriendLabel=UILabel", "AkeyToall!", "MailView" },
            new[] { "ScenePrefab/GuideScene", "GuideRoot", "Bg/Pages/1!", "Bg/Pages/2!", "Bg/Pages/3!", "GuideView" },
            new[] { "ScenePrefab/DanRemouldScene", "DanRemouldRoot", "DanRemouldView" },
            new[] { "ScenePrefab/FriendRoomListScene", "FriendRoomListRoot", "FriendRoomListView" },
            new[] { "ScenePrefab/PhotoRecognitionScene", "PhotoRecognitionRoot", "Bg/PopupList/itemListRoot/ItemPrefab=BoardPopupItem", "Bg/PopupList=BoardPopupList",
                "Bg/PopupList>ShowPopupList", "PhotoRecognitionView", "TakePhoto!" },
            new[] { "ScenePrefab/FriendScene", "HallRoot", "FriendView" },
            new[] { "Prefabs/TelWord", "word=UIRichLabel", "ChatItem" },
            new[] { "NotificationPrefabs/UIMessageBox", "Bg/Double_Btn/Confirm_Btn=UIButton", "Bg/Double_Btn/Cancel_Btn=UIButton", "MessageBox" },
        };

        // Every table of prefabs of this class: Prefabs here, and the *Prefabs tables of the jobs'
        // screens in the other Scenes.*.cs files.
        static IEnumerable<string[]> AllPrefabs()
        {
            foreach (FieldInfo table in typeof(Scenes).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (table.FieldType == typeof(string[][]) && table.Name.EndsWith("Prefabs"))
                {
                    foreach (string[] prefab in (string[][])table.GetValue(null))
                    {
                        yield return prefab;
                    }
                }
            }
        }

        public static void Register()
        {
            foreach (string[] prefab in AllPrefabs())
            {
                string[] entry = prefab;
                EngineHost.RegisterPrefab(entry[0], () => Prefab(entry));
            }
            RegisterPanels("IUIBase", "UIName", "UIPrefabs/");
            RegisterPanels("INotificationBase", "NotificationName", "NotificationPrefabs/");
            EngineHost.RegisterScene("RootScene", RootScene);
            // The levels that the code loads with Application.LoadLevel: the root scene's objects
            // with the scene prefab of that name as the current scene ("Level=Scene": of that scene).
            foreach (string level in new[] { "FriendRoomListScene", "RoomScene", "FriendScene", "MailScence=MailScene", "ShopScence=ShopSceneRoot" })
            {
                string[] part = level.Split('=');
                EngineHost.RegisterScene(part[0], () => Level(part[part.Length - 1]));
            }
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
                if (type.GetProperty(nameProperty).DeclaringType != type || AllPrefabs().Any(p => p[0] == folder + name))
                {
                    continue;
                }
                Type root = Find(type.Name.Replace("View", "Root"));
                string[] components = root != null && root != type ? new[] { name, root.Name, type.Name } : new[] { name, type.Name };
                EngineHost.RegisterPrefab(folder + name, () => Make(components[0], components, 1));
            }
        }

        // A prefab's object; the item prefabs (Prefabs/...) carry their name as their tag, as the
        // editor set it, which the object pool sorts them by.
        static GameObject Prefab(string[] entry)
        {
            string name = entry[0].Substring(entry[0].LastIndexOf('/') + 1);
            GameObject go = Make(name, entry, 1);
            if (entry[0].StartsWith("Prefabs/"))
            {
                go.tag = name;
            }
            return go;
        }

        /// <summary>
        /// The scene that StartAppCommand loads: the scene manager with the login scene as its
        /// default scene and the popup layers, the global services, and the global context.
        /// </summary>
        static void RootScene()
        {
            Level("LoginScene");
        }

        // A level: the root scene's objects with the scene ScenePrefab/<scene> as the current one;
        // the objects the code keeps across a load (DontDestroyOnLoad) are not made again.
        static void Level(string scene)
        {
            if (EngineHost.Find("Services") == null)
            {
                Make("Services", new[] { "", "AssetManger", "HttpRequest", "ShareSounds" }, 1);
            }
            // LoginView puts ApolloCommon on the scene's default-named object; AudioManager plays
            // its sounds on APPMainRoot.
            new GameObject();
            new GameObject("APPMainRoot");
            // The pool hides its own object.
            if (EngineHost.Find("GameObjectCachePool") == null)
            {
                Make("GameObjectCachePool", new[] { "", "GameObjectCachePool" }, 1);
            }

            // The scene manager is the NGUI root, which carries DontDestroy (the root's scale is the
            // one it keeps): a later level keeps it, with the popups it holds, and has it show the
            // level's scene.
            GameObject kept = EngineHost.Find("SceneManager");
            if (kept != null)
            {
                Add(Make("GlobalRoot", new[] { "", "GlobalRoot" }, 1).transform.Find("GlobalView").gameObject, "GlobalView");
                Find("SceneManager").GetMethod("CreatScene").Invoke(kept.GetComponent(Find("SceneManager")), new object[] { "ScenePrefab/" + scene });
                return;
            }
            GameObject manager = new GameObject("SceneManager");
            manager.SetActive(false);
            Transform nowScene = manager.transform.Find("ChildScene/NowScene");
            // The login scene is the default scene; a level's scene is made by the scene manager
            // once the level's other objects are there, in place of an empty default one.
            GameObject first = scene == "LoginScene" ? (GameObject)UnityEngine.Object.Instantiate(Resources.Load("ScenePrefab/LoginScene")) : new GameObject();
            first.name = scene;
            first.transform.parent = nowScene;
            Type sceneManager = Find("SceneManager");
            if (sceneManager != null)
            {
                Component component = manager.AddComponent(sceneManager);
                sceneManager.GetField("DefaultScene").SetValue(component, first);
            }
            Add(manager.transform.Find("UI").gameObject, "NotificationManager");
            // The phone's back key goes to the top layer's handler.
            Add(manager, "InputManager");
            // The NGUI root that panels look up.
            manager.AddComponent<UIRoot>();
            Add(manager, "DontDestroy");
            // NGUI's event camera (UICamera.mainCamera), which the photo screen frames its shot with.
            manager.transform.Find("UICamera").gameObject.AddComponent<UICamera>();
            manager.SetActive(true);

            GameObject global = Make("GlobalRoot", new[] { "", "GlobalRoot" }, 1);
            Add(global.transform.Find("GlobalView").gameObject, "GlobalView");
            if (scene != "LoginScene" && sceneManager != null)
            {
                sceneManager.GetMethod("CreatScene").Invoke(manager.GetComponent(sceneManager), new object[] { "ScenePrefab/" + scene });
            }
        }

        static GameObject Make(string name, string[] components, int first)
        {
            GameObject go = new GameObject(name);
            for (int i = first; i < components.Length; i++)
            {
                string[] part = components[i].Split('=', '>', '#', '|', '!', '<');
                if (part.Length == 1)
                {
                    Add(go, part[0]);
                    continue;
                }
                GameObject child = go.transform.Find(part[0]).gameObject;
                char kind = components[i][part[0].Length];
                if (kind == '=')
                {
                    Add(child, part[1]);
                }
                else if (kind == '#')
                {
                    child.GetComponent<UIInput>().savedAs = part[1];
                }
                else if (kind == '!')
                {
                    child.SetActive(false);
                }
                else if (kind == '|')
                {
                    child.GetComponent<UIScrollView>().movement = (UIScrollView.Movement)Enum.Parse(typeof(UIScrollView.Movement), part[1]);
                }
                else
                {
                    // "Method(Field)": the method and the view's field that is its parameter; "Type.Method": the component Type's.
                    string[] call = part[1].TrimEnd(')').Split('(');
                    string[] named = call[0].Split('.');
                    call[0] = named[named.Length - 1];
                    MonoBehaviour[] views = go.GetComponents<MonoBehaviour>();
                    views = named.Length == 1 && views.Any(v => v.GetType().GetMethod(call[0]) != null) ? views : go.GetComponentsInChildren<MonoBehaviour>(true).Where(v => named.Length == 1 || v.GetType().Name == named[0]).ToArray();
                    foreach (MonoBehaviour view in views)
                    {
                        MethodInfo method = view.GetType().GetMethod(call[0]);
                        if (method != null)
                        {
                            EventDelegate.Add(kind == '<' ? child.GetComponent<UIInput>().onSubmit : child.GetComponent<UIButton>().onClick, call.Length == 1 ? new EventDelegate(view, call[0])
                                : new EventDelegate(() => method.Invoke(view, new[] { view.GetType().GetField(call[1]).GetValue(view) })));
                        }
                    }
                }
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
