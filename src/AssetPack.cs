using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.U2D;
public class AssetPack
{
    public List<string> m_DepStrNameList = new List<string>();          // 保存该资源依赖的其它资源的名字的列表
    private string m_assetPath;                                         // 资源路径
    public Action<UnityEngine.Object> m_CallBack = null;                   // 加载回调
    public int m_nRef = 0;                                              // 资源的引用计数
 
    public AssetState m_AssetState;                                     // 当前资源的状态
    public AssetBundle m_AssetBundle;                                   // 加载出来的bundle
    public UnityEngine.Object m_DataAsset;                                 // 从bundle里拿到的具体资源
    public Coroutine LoadAsync_Coroutine = null;
    private AssetBundleCreateRequest assetBundleCreateReq;              // 加载bundle文件的请求
    #region 接口 ==========================================
    public AssetPack(string assetPath)                                  // 构造函数，资源路径传进来
    {
        this.m_assetPath = assetPath;
    }

    public void LoadAsync_Func()
    {
        LoadAsync_Coroutine = DelayedTask.Instance.StartCoroutine(LoadAsync  ());
    }
    System.Collections.IEnumerator LoadAsync()
    {
        m_AssetState = AssetState.Loading;
        string PlatformName = "/Android/";
#if UNITY_IPHONE
        PlatformName = "/iOS/";
#elif UNITY_ANDROID
        PlatformName = "/Android/";
#elif UNITY_STANDALONE_WIN
        PlatformName = "/PC/";
#else
        PlatformName = "/PC/";
#endif
        string bundlePath = PlatformName + m_assetPath + AssetLoader.abExtension;
        var filePath = Application.persistentDataPath + bundlePath;
        FileInfo file = new FileInfo(filePath);
        if (file.Exists)
        {
            assetBundleCreateReq = AssetBundle.LoadFromFileAsync(filePath);
            yield return assetBundleCreateReq;
        }
        else
        {
            string streamassetPath = Application.streamingAssetsPath;
            filePath = streamassetPath + bundlePath;
            assetBundleCreateReq = AssetBundle.LoadFromFileAsync(filePath);
            yield return assetBundleCreateReq;
        }
        if (assetBundleCreateReq == null || null == assetBundleCreateReq.assetBundle)
		{
            m_AssetState = AssetState.Finish;
            PRIDENO.Lib.XHLog.Error("资源name:" + m_assetPath + "不存在加载失败 ;本地路径: " + filePath);
            yield break;
        }
        
        m_AssetBundle = assetBundleCreateReq.assetBundle;
        yield return new WaitUntil(IsDepAssetBundleDone);



        if (m_AssetBundle.isStreamedSceneAssetBundle)
        {
            m_AssetState = AssetState.Finish;
            LoadAsync_Coroutine = null;
            yield break;
        }

        string[] strarr = m_assetPath.Split('/');
        string assetName = strarr[strarr.Length - 1];
        AssetBundleRequest assetBundleReq = m_AssetBundle.LoadAssetAsync(assetName);
        yield return assetBundleReq;
        m_DataAsset = assetBundleReq.asset;
        m_AssetState=AssetState.Finish;
        m_CallBack?.Invoke(m_DataAsset);
        LoadAsync_Coroutine = null;
        if (m_DataAsset is SpriteAtlas)
        {
            MessageCenter.Instance.PostEvent(eGameLogicEventType.AtlasABLoadDone, m_assetPath);
        }
    }

    public bool Unload(Action<UnityEngine.Object> cb)
    {
        --this.m_nRef;
        if (null != cb) 
		{
            this.m_CallBack -= cb;
        }
        
        if (this.m_nRef == 0) 
		{
            if (LoadAsync_Coroutine != null)
            {
                DelayedTask.Instance.StopCoroutine(LoadAsync_Coroutine);
                LoadAsync_Coroutine = null;
                // A bundle file request still pending loads on regardless: its bundle is taken now so
                // it is unloaded below.
                if (null == this.m_AssetBundle && null != assetBundleCreateReq)
                    this.m_AssetBundle = assetBundleCreateReq.assetBundle;
            }


            if (null != this.m_AssetBundle) 
			{
                this.m_AssetBundle.Unload(true);
                this.m_AssetBundle = null;
                this.m_DataAsset = null;
            }

            return true;
        }
        return false;
    }
    #endregion
    #region 依赖资源处理 ====================================
    /// <summary>
    /// 是否依赖项加载完成
    /// </summary>
    bool IsDepAssetBundleDone()
    {
        return Singleton<AssetLoader>.Instance.IsDepAssetBundleDone(m_DepStrNameList);
    }
    
    Shader GetDepShaderAsset() 
	{
        return Singleton<AssetLoader>.Instance.GetDepShaderAsset(m_DepStrNameList);    
    }
    #endregion
}
