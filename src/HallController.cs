/*
 * Boots the hall scene. Awake clears loaded assets, atlases, pooled panels and the
 * background-music object. It keeps the audio prefab across scenes, builds the persistent
 * SDK_CONNECT object with its manager components only once, initialises BetterStreamingAssets once
 * and shows the waiting panel. Start disables multitouch, keeps the screen awake and waits for
 * Define.IsClearPerDirDone. It then loads the background-music prefab, the lobby font and the
 * atlas manager. Static fields keep these objects across scene reloads, so each reload resets
 * assets but does not rebuild them.
 */
using MG004.Common.Model;
using MG004.Common.ViewForm;
using MG004.Lib;
using UnityEngine;

public class HallController : MonoBehaviour
{

    public GameObject AudioSourcePrefab;
    /// <summary>
    /// Static so it survives scene reloads. ResetAllAsset destroys it, and InitSomeAssets recreates
    /// it only while it is null.
    /// </summary>
    public static GameObject BGMAudioManager;
    public static GameObject SDK_CONNECT = null;
    static bool BetterStreamingAssetsInit = false;

    private void Awake()
    {
        // Runs before CreateNode so that old assets and pooled panels are released before managers
        // are initialised again.
        ResetAllAsset();
        if (null == Game.AudioSourcePrefab)
        {
            Game.AudioSourcePrefab = AudioSourcePrefab;
            GameObject.DontDestroyOnLoad(AudioSourcePrefab);
        }
    
        CreateNode();
        WaitingPanel.Close();
        WaitingPanel.Show(0, ShowWaitingLocation.Login);
    }
    void EnableBugly()
    {
        // The channel ID is the channel name looked up by CpsID, a colon, then CpsID itself.
        string channelID = string.Concat(ProductSetting.ChannelNameDic[ProductSetting.CpsID], ":", ProductSetting.CpsID);
        BuglyAgent.ConfigDefault(channelID, Define.CurAppVersion, "", 1);
        AndroidJavaObject agent = new AndroidJavaClass("com.easy.bugly.GamePlayerFragment");
        agent.CallStatic<AndroidJavaObject>("GetInstance", "YOUR_BUGLY_APP_ID", channelID, Define.CurAppVersion, 1L);
        BuglyAgent.ConfigDebugMode(false);
        BuglyAgent.EnableExceptionHandler();
    }
    void ResetAllAsset()
    {
        Singleton<AssetLoader>.Instance.UnloadAllAsset();
        Singleton<AtlasManager>.Instance.AtlasDic.Clear();
        MG004.UIManager.GetInstance.ClearPanelPool();
        if (null != BGMAudioManager)
        {
            Destroy(BGMAudioManager);
            BGMAudioManager = null;
        }
    }

    void Start()
    {
        Input.multiTouchEnabled = false;//禁用多点触控
        // -1 is the value Unity uses for SleepTimeout.NeverSleep.
        Screen.sleepTimeout = -1;//设置常亮
        SetTargetFrameRate();
        //开始监听 clearPerDir终止 
        StartCoroutine(WaitClearPerDir());

    }

    private void SetTargetFrameRate()
    {
    }

    System.Collections.IEnumerator WaitClearPerDir()
    {
        // Waits for another component to set the flag, then clears it so the next scene load waits
        // again.
        yield return new WaitUntil(() => Define.IsClearPerDirDone);
        Define.IsClearPerDirDone = false;
        InitSomeAssets();
    }

    private void InitSomeAssets()
    {
        // The null check skips all loads when the background-music object already exists, so the
        // font and atlas manager are also initialised only alongside it.
        if (null == BGMAudioManager)
        {
            string path = Singleton<ResourceManager>.Instance.GetPrefabPath("BGMAudioSource", DataLocation.Lobby);
            Singleton<AssetLoader>.Instance.LoadAsync(path, LoadBGMAudioManagerFinish);
            LoadFont();
            Singleton<AtlasManager>.Init();
        }
    }

    private void LoadFont()
    {
        string fontPath = Define.GetDataRootPath(DataLocation.Lobby) + "Font/SourceHanSansCN-Bold";
        Singleton<AssetLoader>.Instance.LoadAsync(fontPath, null);
    }

    void LoadBGMAudioManagerFinish(Object o)
    {
        // Named explicitly so the clone does not carry the "(Clone)" suffix.
        HallController.BGMAudioManager = Instantiate(o) as GameObject;
        BGMAudioManager.name = "BGMAudioSource";
    }

    public void CreateNode()
    {
        // Built only once per process, because SDK_CONNECT is static. Later scene loads only
        // re-run ManagerRoot.Init.
        if (HallController.SDK_CONNECT == null)
        {
            Singleton<SetInfoModel>.Init();
            GameObject go = new GameObject();
            go.name = "(SDK_CONNECT)";
            HallController.SDK_CONNECT = go;
            SDK_CONNECT.AddComponent<AndroidSDK>();
            SDK_CONNECT.AddComponent<VersionCheck>();
            SDK_CONNECT.AddComponent<ManagerRoot>();
            SDK_CONNECT.AddComponent<DelayedTask>();
            //更新Atlas获得消息
            SDK_CONNECT.AddComponent<AtlasRequestedListener>();
            SDK_CONNECT.AddComponent<SwipeTouchController>();

            Singleton<FitManager>.Init();
        }

        if (ManagerRoot.Instance != null)
        {
            ManagerRoot.Instance.Init();
        }

        if (!BetterStreamingAssetsInit)
        {
            BetterStreamingAssetsInit = true;
            BetterStreamingAssets.Initialize();
        }
    }
}
