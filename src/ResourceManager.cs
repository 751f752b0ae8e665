/*
 * Builds asset paths and loads prefabs through AssetLoader, caching letter, model and effect
 * prefabs so repeated requests skip the load. When a prefab is not cached, each Get coroutine
 * waits for AssetLoader.LoadSync, reads the prefab with GetDataAsset, caches it and passes it to
 * the callback. The constructor subscribes to StartLoading; on that event every cached path is
 * unloaded through AssetLoader and the three caches are emptied. The letter cache is keyed by
 * letter name, and the model and effect caches by full asset path.
 */
using System.Collections;
using System.Collections.Generic;
using MG004.Lib;
using UnityEngine;
using PRIDENO.Lib;
using static GameDefine.GameConst;

public class ResourceManager : Singleton<ResourceManager>
{
    private Dictionary<string, GameObject> fxPool; // 缓存预制体
    private Dictionary<string, GameObject> modelPool; // 缓存预制体
    private Dictionary<string, GameObject> letterPrefabPool; // 缓存字母人预制体

    public const string rootPrefabPath = "Prefab/";
    public const string rootUIPath = "UI/";
    public ResourceManager()
    {
        fxPool = new Dictionary<string, GameObject>();
        modelPool = new Dictionary<string, GameObject>();
        letterPrefabPool = new Dictionary<string, GameObject>();
        
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.StartLoading, UnLoadUnusedResource);
    }

    void UnLoadUnusedResource(object o)
    {
        // 卸载字母人预制体
        UnloadLetterPrefab();
        // 卸载UI特效预制体
        UnloadUIFxPrefab();
        // 卸载模型预制体
        Unload3DModelPrefab();
    }

    //------------------------------资源路径相关-------------------------------------

    //--------------UI预设体------------------
    //获取UI物体的根路径
    public string GetUIPath(string name, DataLocation dataLocation = DataLocation.Lobby)
    {
        // Combines the root for the given location with "UI/" and the name; GetPrefabPath does the
        // same with "Prefab/".
        return Define.GetDataRootPath(dataLocation) + rootUIPath + name;
    }

    //--------------Prefab预设体---------------
    //预制体物体的根路径
    public string GetPrefabPath(string name, DataLocation dataLocation = DataLocation.Lobby)
    {
        return Define.GetDataRootPath(dataLocation) + rootPrefabPath + name;
    }

    //3D模型的根路径
    public string GetModelPath(string modelName)
    {
        // Returns a path relative to the data root, as GetLetterPrefabPath and GetFxPath do;
        // callers prepend Define.GetDataRootPath themselves.
        return rootPrefabPath + "Model/" + modelName;
    }

    //获取字母人预制体的根路径
    public string GetLetterPrefabPath(string letterName)
    {
        // For the name "A" this yields "Prefab/Letter/A-Letter".
        return rootPrefabPath + "Letter/" + letterName + "-Letter";
    }

    public IEnumerator GetLetterPrefab(string letterName, System.Action<GameObject> PrefabCb)
    {
        GameObject tempPrefab;
        // Letters always load from the Stages location, so the name alone identifies the cached
        // prefab.
        if (!letterPrefabPool.TryGetValue(letterName , out tempPrefab))
        {
            string relativePath = GetLetterPrefabPath(letterName);
            string assetPath = Define.GetDataRootPath(DataLocation.Stages) + relativePath;
            // Waits for the load coroutine to finish before reading the asset. If the asset is not
            // a GameObject, the cast gives null, and that null is cached and passed on.
            yield return DelayedTask.Instance.StartCoroutine(AssetLoader.Instance.LoadSync(assetPath));
            tempPrefab = AssetLoader.Instance.GetDataAsset(assetPath) as GameObject;
            letterPrefabPool[letterName] = tempPrefab;
        }
        
        PrefabCb?.Invoke(tempPrefab);
    }

    private void UnloadLetterPrefab()
    {
        foreach (string letterName in letterPrefabPool.Keys)
        {
            // Rebuilds the path exactly as GetLetterPrefab does; the two must stay in step, or the
            // loaded asset is not unloaded.
            string relativePath = GetLetterPrefabPath(letterName);
            string assetPath = Define.GetDataRootPath(DataLocation.Stages) + relativePath;
            AssetLoader.Instance.Unload(assetPath);
        }
        letterPrefabPool.Clear();
    }

    private void Unload3DModelPrefab()
    {
        foreach (string assetPath in modelPool.Keys)
        {
            AssetLoader.Instance.Unload(assetPath);
        }
        modelPool.Clear();
    }
    
    // 模型预制体，整个流程结束时卸载
    public IEnumerator Get3DModelPrefab(string name, System.Action<GameObject> PrefabCb, DataLocation dataLocation = DataLocation.Lobby)
    {
        GameObject tempPrefab;
        string relativePath = GetModelPath(name);
        string assetPath = Define.GetDataRootPath(dataLocation) + relativePath;
        // Keyed by full path, so the same model name under different locations is cached
        // separately.
        if (!modelPool.TryGetValue(assetPath , out tempPrefab))
        {
            yield return DelayedTask.Instance.StartCoroutine(AssetLoader.Instance.LoadSync(assetPath));
            tempPrefab = AssetLoader.Instance.GetDataAsset(assetPath) as GameObject;
            modelPool[assetPath] = tempPrefab;
        }
        PrefabCb?.Invoke(tempPrefab);
    }

    //获取特效预制体的根路径
    public string GetFxPath(string fxName)
    {
        return rootPrefabPath + "Fx/" + fxName;
    }

    // 特效预制体，每关游戏开始前卸载
    public IEnumerator GetUIFxPrefabNew(string name, System.Action<GameObject> PrefabCb, DataLocation dataLocation = DataLocation.Stages)
    {
        string relativePath = GetFxPath(name);
        string assetPath = Define.GetDataRootPath(dataLocation) + relativePath;
        
        GameObject tempPrefab;
        // The prefab stays cached until the next StartLoading event, when UnloadUIFxPrefab
        // releases it.
        if (!fxPool.TryGetValue(assetPath , out tempPrefab))
        {
            yield return DelayedTask.Instance.StartCoroutine(AssetLoader.Instance.LoadSync(assetPath));
            tempPrefab = AssetLoader.Instance.GetDataAsset(assetPath) as GameObject;
            fxPool[assetPath] = tempPrefab;
        }
        
        PrefabCb?.Invoke(tempPrefab);
    }
    
    // 特效预制体，特效预制体，整个流程结束时卸载
    public IEnumerator GetUIFxPrefabNewDontDestroy(string name, System.Action<GameObject> PrefabCb, DataLocation dataLocation = DataLocation.Stages)
    {
        string relativePath = GetFxPath(name);
        string assetPath = Define.GetDataRootPath(dataLocation) + relativePath;
        
        //加载预制体
        yield return DelayedTask.Instance.StartCoroutine(AssetLoader.Instance.LoadSync(assetPath));
        var tempPrefab = AssetLoader.Instance.GetDataAsset(assetPath) as GameObject;
        PrefabCb?.Invoke(tempPrefab);
    }
    

    //卸载特效预制体
    private void UnloadUIFxPrefab()
    {
        foreach (string assetPath in fxPool.Keys)
        {
            AssetLoader.Instance.Unload(assetPath);
        }
        fxPool.Clear();
    }
    
}
