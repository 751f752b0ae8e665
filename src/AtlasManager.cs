/*
 * Caches loaded SpriteAtlas objects by lowercase bundle path and loads missing ones through
 * AssetLoader. Atlas paths are built from the location in AtlasLocation, the fixed folder
 * Prefab/Atlas/ and the atlas name. Two MessageCenter events feed it: a finished atlas bundle adds
 * an entry, and the start of loading drops and unloads all atlases but a fixed set. GetSprite
 * searches a base atlas and its numbered siblings for a sprite.
 */
using UnityEngine.U2D;
using System;
using System.Collections;
using System.Collections.Generic;
using XH.Lib;
using MG004.Lib;
using UnityEngine;

/// <summary>
/// UGUI图集加载管理器
/// </summary>
public class AtlasManager : Singleton<AtlasManager>
{
    private const string AtlasPath = "Prefab/Atlas/";

    /// <summary>
    /// Null values can stay as entries; the lookup methods treat a stored null as missing and load
    /// again.
    /// </summary>
    public Dictionary<string, SpriteAtlas> AtlasDic = null;

    public AtlasManager()
    {
        AtlasDic = new Dictionary<string, SpriteAtlas>();
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.StartLoading, UnLoadUnusedAtlas);
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.AtlasABLoadDone, AtlasABLoadDone);
    }

    void AtlasABLoadDone(object o)
    {
        string AtlasName = (string) o;
        // The event payload is used as the key unchanged, while GetDataAsset lowercases its own
        // lookup.
        AtlasDic[AtlasName] = Singleton<AssetLoader>.Instance.GetDataAsset(AtlasName) as SpriteAtlas;
    }

    //开始加载的时候，清理现在不用的图集
    void UnLoadUnusedAtlas(object o)
    {
        // Names are gathered first and removed afterwards, because changing a dictionary during
        // foreach throws.
        List<string> listUnusedAtlas = new List<string>();
        foreach (var item in AtlasDic)
        {
            // The listed paths stay cached; any other key is removed below and released once from
            // AssetLoader.
            switch (item.Key)
            {
                case "data/lobby/prefab/atlas/common":
                    break;
                case "data/lobby/prefab/atlas/common1":
                    break;
                case "data/lobby/prefab/atlas/main":
                    break;
                case "data/lobby/prefab/atlas/dayclass":
                    break;
                case "data/lobby/prefab/atlas/transition":
                    break;
                case "data/lobby/prefab/atlas/stagewordui":
                    break;
                case "data/stages/prefab/atlas/gamebg":
                    break;
                
                case "data/stages/prefab/atlas/report":
                    break;
                default:
                    listUnusedAtlas.Add(item.Key);
                    break;
            }
        }

        foreach (var name in listUnusedAtlas)
        {
            AtlasDic.Remove(name);
            Singleton<AssetLoader>.Instance.Unload(name, null);
        }
    }

    //RequestAtlas默认情况下第一次时无法加载AB了(应该是还没加载),才调用这个方法
    public IEnumerator GetSpriteAtlasByAtlasName(string atlasName, System.Action<SpriteAtlas> callback)
    {
        DataLocation dataLocation;
        // For an unlisted name dataLocation keeps its default value, so the path still gets built.
        AtlasLocation.dicAtlasLocation.TryGetValue(atlasName, out dataLocation);
        string assetPath = Define.GetDataRootPath(dataLocation) + AtlasPath + atlasName;
        assetPath = assetPath.ToLower();
        SpriteAtlas sa = null;
        if (!AtlasDic.TryGetValue(assetPath, out sa))
        {
            yield return DelayedTask.Instance.StartCoroutine(Singleton<AssetLoader>.Instance.LoadSync(assetPath));
            sa = Singleton<AssetLoader>.Instance.GetDataAsset(assetPath) as SpriteAtlas;
            AtlasDic[assetPath] = sa;
        }
        //可以统一到下次刷新大厅的时候在清理图集，因为可能在某一次刷新资源的时候某个图集被清理了。
        else if(null==sa)
        {
            AtlasDic.Remove(assetPath);
            yield return DelayedTask.Instance.StartCoroutine(Singleton<AssetLoader>.Instance.LoadSync(assetPath));
            sa = Singleton<AssetLoader>.Instance.GetDataAsset(assetPath) as SpriteAtlas;
            AtlasDic[assetPath] = sa;
        }

        // Invoked even when sa is still null after loading.
        callback(sa);
    }


    public IEnumerator GetSprite(string AtlasName, string SpriteName, Action<Sprite> SpriteCb)
    {
        DataLocation dataLocation;
        AtlasLocation.dicAtlasLocation.TryGetValue(AtlasName, out dataLocation);
        string path = Define.GetDataRootPath(dataLocation) + AtlasPath + AtlasName;
        path = path.ToLower();
        int findTimes = 0;
        // findTimes is passed by value; each call of GetRealSprite counts its own attempt.
        yield return DelayedTask.Instance.StartCoroutine(GetRealSprite(path, SpriteName, findTimes, SpriteCb, path));
    }

    private IEnumerator GetRealSprite(string AtlasName, string SpriteName, int findTimes, Action<Sprite> SpriteCb,
        string FindAtlasName)
    {
        ++findTimes;
        SpriteAtlas sa = null;
        if (!AtlasDic.TryGetValue(AtlasName, out sa) || null == sa)
        {
            if(null == sa)
                AtlasDic.Remove(AtlasName);

            yield return DelayedTask.Instance.StartCoroutine(Singleton<AssetLoader>.Instance.LoadSync(AtlasName));
            sa = Singleton<AssetLoader>.Instance.GetDataAsset(AtlasName) as SpriteAtlas;
            AtlasDic[AtlasName] = sa;
        }

        // sa is null when the atlas does not exist or is not an atlas; the next name is tried then.
        Sprite sp = null == sa ? null : sa.GetSprite(SpriteName);
        // Up to five atlases are searched: with path P, the attempts are P, then P1, P2, P3 and
        // P4, since findTimes goes from 1 to 5 and the search stops at 5.
        if (null == sp && findTimes < 5)
        {
            //进入这个分枝的时候就需要用原始的FindAtlasName
            DelayedTask.Instance.StartCoroutine(GetRealSprite(FindAtlasName + findTimes, SpriteName, findTimes,
                SpriteCb, FindAtlasName));
        }
        else
        {
            // The callback runs once, with the found sprite, or with null after the last attempt.
            SpriteCb?.Invoke(sp);
        }
    }
}
