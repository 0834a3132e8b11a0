/*
 * Manages screens as prefabs instantiated under the NowScene node and tracks them on a stack of
 * ISceneBase, seeded in Awake with DefaultScene. CreatScene refuses to switch while
 * NotificationManager reports a Bomb-layer child; otherwise it tears down the current scene with
 * its dialogs, notifications and UIManager state, then pushes the new one. BackScene rebuilds the
 * entry below the top from its SceneName. Show and Hide move NowScene instead of deactivating it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Collections;



/// <summary>
/// 场景管理器，可以理解为是个Canvas的容器，所有场景通过这方式加载
/// 用堆栈方式，可以确切的知道上一个场景是什么。
/// 也可以随时关闭掉其他的界面。
/// </summary>
public class SceneManager : MonoBehaviour
{

    public static SceneManager Instance;

    public Camera MainCamera;
    public GameObject SceneCamera;
    public Camera ShareUICamera;

   
    private GameObject ChildScene;
    public GameObject NowScene;

    private Transform m_transform;
    public GameObject DefaultScene;

    //构建一个堆栈，记录场景跳转的顺序，方便返回上一个界面。
    private Stack<ISceneBase> SceneStack = new Stack<ISceneBase>();
    private bool isDestroyLastOnLoad = false;

    public SceneManager()
    {
    }

    private void Awake()
    {
        // Awake looks up NowScene and both cameras by path, so those children must exist;
        // MainCamera is always overwritten with the UICamera's Camera component.
        Instance = this;

        NowScene = transform.FindChild("ChildScene/NowScene").gameObject;
        SceneCamera = transform.FindChild("UICamera").gameObject;
        MainCamera = SceneCamera.GetComponent<Camera>();

        ShareUICamera = transform.FindChild("UI/ShareUI/shareUICamera").GetComponent<Camera>();

        // DefaultScene must be assigned before Awake; if it has no ISceneBase, null is pushed and
        // CurrentScene reports null.
        SceneStack.Push(DefaultScene.GetInterface<ISceneBase>());
    }

    private System.Object GetLastScene()
    {
        // Removes and returns the top entry; Stack.Pop throws on an empty stack.
        return SceneStack.Pop();
    }

    public string CurrentSceneName
    {
        get
        {
            // Empty string when the stack is empty or its top is null.
            return CurrentScene == null ? string.Empty : CurrentScene.SceneName;
        }
    }

    public bool IsEmpty
    {
        get
        {
            return SceneStack.Count == 0;
        }
    }

    //查看当前场景信息
    public ISceneBase CurrentScene
    {
        get
        {
            // Checking Count keeps Peek from throwing on an empty stack, and a null top gives
            // null; any SystemException is logged and null returned.
            try
            {
                ISceneBase scene = null;
                if (SceneStack.Count > 0 && SceneStack.Peek() != null)
                {
                    scene = SceneStack.Peek();
                }
                return scene;
            }
            catch (SystemException ex)
            {
                Log.Error(" GetCurrentScene exception: " + ex);
                return null;
            }
        }
    }


    //返回上一个界面
    public int BackScene()
    {
        // Returns -1 without change when one entry or none remains. Otherwise the top is dropped
        // and the one below rebuilt: with [A, B] and B on top, B is popped, then CreatScene("A")
        // pops A inside DestroyScene and pushes the new A, leaving one entry.
        int isAlright = 0;

        if (SceneStack.Count > 1)
        {
            SceneStack.Pop();
            CreatScene(SceneStack.Peek().SceneName);
        }
        else
        {
            isAlright = -1;
        }
        return isAlright;
    }

    //显示场景
    public void ShowCurrentScene()
    {
        NowScene.transform.localPosition = new Vector3(0, 0, 0);
    }

    //临时隐藏场景
    public void HideCurrentScene()
    {
        // Moving 3000 units along local x instead of deactivating leaves the scene's objects
        // active; ShowCurrentScene restores the origin.
        NowScene.transform.localPosition = new Vector3(3000, 0, 0);
    }

    /// <summary>
    /// 根据state传过来的信息创建场景
    /// </summary>
    public int CreatScene(string sceneRes)
    {
        // Returns -2 and changes nothing while a Bomb-layer notification is shown. Otherwise it
        // returns 0, even if the new scene lacks ISceneBase, in which case the error is logged and
        // nothing is pushed.
        int isAlright = -1;
        if (!NotificationManager.Instance.CanJumpScene())
        {
            isAlright = -2;
            return isAlright;
        }
        else
        {
            isAlright = 0;
        }

        // Tearing down first pops the current top, so the new scene replaces it on the stack
        // rather than sitting above it.
        DestroyScene();

        Log.Info(" CreatScene:  " + sceneRes);
        GameObject sceneInstance = AssetManger.instance.LoadSelectPrefab<GameObject>(sceneRes);
        // The loaded prefab is instantiated as a child of NowScene and given the prefab's name.
        GameObject sceneNext = NGUITools.AddChild(NowScene, sceneInstance);
        sceneNext.name = sceneInstance.name;

        ISceneBase scene = sceneNext.GetInterface<ISceneBase>();
        if (scene != null)
        {
            SceneStack.Push(scene);
        }
        else
        {
            Log.Error("SceneManager Error: scene script must inherit interface ISceneBase");
        }
        return isAlright;

    }

    private void DramClollection()
    {
    }

    public void PopLastestScene()
    {
        // Drops the top entry without touching the displayed scene objects; does nothing on an
        // empty stack.
        if (SceneStack.Count > 0)
        {
            SceneStack.Pop();
        }
    }

    public void DestroyScene()
    {
        //取消掉所有Window弹出窗体的显示，避免重新进入场景的时候弹出原场景的窗口
        Dialog.destroy();
        // NotificationManager.Clear deletes shown and cached notifications alike, so later Add
        // calls load fresh prefabs.
        NotificationManager.Instance.Clear();
        SingletonBase<UIManager>.instance.Clear();
        // Children are destroyed immediately, so the scene added right after never shares NowScene
        // with the old one.
        NGUITools.DestroyImmediateChildren(NowScene.transform);
        if (SceneStack.Count > 0)
        {
            // When called on its own, this leaves the stack one entry shorter; on an empty stack
            // the pop is skipped.
            SceneStack.Pop();
        }
    }

    public void OnEscapeKeyUp()
    {
        // Like NotificationManager.OnEscapeKeyUp, this needs CurrentScene to be non-null.
        CurrentScene.OnEscapeKeyBack();
    }
}
