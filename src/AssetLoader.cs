/*
 * Loads asset bundles by lowercase path with reference counting, using the shared
 * AssetBundleManifest to find dependencies. The constructor reads the manifest before any load can
 * happen. LoadAsync registers one AssetPack per bundle after loading its dependencies, and Unload
 * walks the same dependency lists to release them. LoadSync is a coroutine that waits for
 * LoadAsync's pack to finish, and the getters return whatever the table holds at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MG004.Lib;
using UnityEngine;
using Object = UnityEngine.Object;
using XH.Lib;
using UnityEngine.Networking;
using System.Security.Cryptography;
using System.IO;

/// <summary>
/// ab加载器，路径不用区分阶段
/// </summary>
public class AssetLoader : Singleton<AssetLoader>
{
    /// <summary>
    /// Appended to a path to form the bundle name the manifest knows, and stripped from dependency
    /// names to get table keys.
    /// </summary>
    public static string abExtension = ".ab";
    public const string BundleRootPath = "Android";
    public static AssetBundleManifest manifest = null;

    private Dictionary<string, AssetPack> m_dicAllAssets = new Dictionary<string, AssetPack>();

    public AssetLoader()
    {
        InitAssetBundleManifest();
    }

    public void InitAssetBundleManifest()
    {
        // The manifest bundle is named after the root folder, so the path is /Android/Android
        // under the chosen base folder.
        string relativePath = "/" + BundleRootPath + "/" + BundleRootPath;

        //从persistent中获取
        string persistentPath = Application.persistentDataPath + relativePath;
        if (new FileInfo(persistentPath).Exists)
        {
            AssetBundle persistentAssetBundle = AssetBundle.LoadFromFile(persistentPath);
            manifest = persistentAssetBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            // Unload(false) frees the bundle file but keeps the manifest object already loaded
            // from it.
            persistentAssetBundle.Unload(false);
        }
        else
        {
            //没有找到就取streamingAssets中默认的清单文件，这里是绝对路径，并不是url格式路径
            string StreamingAssetsPath = Application.streamingAssetsPath + relativePath;
            Debug.Log("path" + StreamingAssetsPath);
            AssetBundle streamingAssetBundle = AssetBundle.LoadFromFile(StreamingAssetsPath);
            manifest = streamingAssetBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            streamingAssetBundle.Unload(false);
        }
    }

    public IEnumerator LoadSync(string assetPath)
    {
        assetPath = assetPath.ToLower();
        LoadAsync(assetPath, null);
        // Also ends if the entry is missing, since CheckLoadFinish treats an absent path as
        // finished.
        while (CheckLoadFinish(assetPath) == false)
        {
            yield return null;
        }
    }

    public void LoadAsync(string assetPath, Action<Object> cb)
    {
        assetPath = assetPath.ToLower();
        // GetAllDependencies returns direct and indirect dependencies, each named with the .ab
        // extension.
        string[] dep = manifest.GetAllDependencies(assetPath + abExtension);

        AssetPack assetPack = null;
        if (m_dicAllAssets.TryGetValue(assetPath, out assetPack))
        {
            // A repeat load only adds one reference to the pack and to each listed dependency
            // already in the table; it doesn't recurse.
            assetPack.m_nRef++;

            if (cb != null)
            {
                assetPack.m_CallBack += cb;
            }

            for (int i = 0; i < dep.Length; i++)
            {
                AssetPack dependencyAsset = null;
                if (m_dicAllAssets.TryGetValue(dep[i].Replace(abExtension, ""), out dependencyAsset))
                {
                    dependencyAsset.m_nRef++;
                }
            }

            // If the pack has already finished, the callback is invoked now as well as being added
            // to m_CallBack.
            if (assetPack.m_AssetState == AssetState.Finish && cb != null)
            {
                cb.Invoke(assetPack.m_DataAsset);
            }
        }
        else
        {
            assetPack = new AssetPack(assetPath);
            assetPack.m_CallBack = cb;
            assetPack.m_nRef = 1;

            // Each dependency loads recursively, so indirect ones are counted more than once: if A
            // needs B and B needs C, A's list is B and C, B's own load takes C to 1, then A's load
            // of C takes it to 2.
            for (int i = 0; i < dep.Length; i++)
            {
                if (!"".Equals(dep[i]))
                {
                    string depStr = dep[i].Replace(abExtension, "");
                    assetPack.m_DepStrNameList.Add(depStr);
                    LoadAsync(depStr, null);
                }
            }

            // Added after its dependencies, which are already in the table when LoadAsync_Func
            // starts.
            m_dicAllAssets.Add(assetPath, assetPack);
            assetPack.LoadAsync_Func();
        }
    }

    public void UnloadAllAsset()
    {
        foreach (var item in m_dicAllAssets)
        {
            // Every pack's count is forced to 1 before its Unload, whatever it was, and the table
            // is cleared afterwards instead of going by Unload's return value.
            item.Value.m_nRef = 1;
            item.Value.Unload(null);
        }

        m_dicAllAssets.Clear();
        InitAssetBundleManifest();
    }

    public void Unload(string assetPath, Action<Object> cb = null)
    {
        if (assetPath == null)
        {
            return;
        }

        assetPath = assetPath.ToLower();

        AssetPack assetPack;
        if (m_dicAllAssets.TryGetValue(assetPath, out assetPack))
        {
            // Mirrors LoadAsync: each listed dependency is released recursively, so indirect ones
            // are released as many times as they were counted.
            string[] dependArray = manifest.GetAllDependencies(assetPath + abExtension);

            foreach (var depAssetPath in dependArray)
            {
                Unload(depAssetPath.Replace(abExtension, ""), null);
            }

            if (assetPack.Unload(cb))
            {
                m_dicAllAssets.Remove(assetPath);
            }
        }
    }

    private bool CheckLoadFinish(string assetPath)
    {
        AssetPack assetPack;
        return !m_dicAllAssets.TryGetValue(assetPath, out assetPack) || assetPack.m_AssetState == AssetState.Finish;
    }

    /// <summary>
    /// True when every listed dependency that is in the table has finished; names not in the table,
    /// and an empty list, count as done.
    /// </summary>
    public bool IsDepAssetBundleDone(List<string> m_DepStrNameList)
    {
        bool depAssetBundleDone = true;
        for (int i = 0; i < m_DepStrNameList.Count; i++)
        {
            AssetPack assetPack;
            if (m_dicAllAssets.TryGetValue(m_DepStrNameList[i], out assetPack))
            {
                if (assetPack.m_AssetState != AssetState.Finish)
                {
                    depAssetBundleDone = false;
                }
            }
        }

        return depAssetBundleDone;
    }

    /// <summary>
    /// Returns the data asset of the first listed dependency that is a Shader, in list order, or
    /// null.
    /// </summary>
    public Shader GetDepShaderAsset(List<string> m_DepStrNameList)
    {
        Shader shader = null;
        for (int i = 0; i < m_DepStrNameList.Count; i++)
        {
            AssetPack assetPack;
            if (m_dicAllAssets.TryGetValue(m_DepStrNameList[i], out assetPack))
            {
                if (assetPack.m_DataAsset is Shader)
                {
                    shader = (Shader) assetPack.m_DataAsset;
                    break;
                }
            }
        }

        return shader;
    }


    /// <summary>
    /// Unlike GetDataAsset this doesn't lowercase, so callers must pass the lowercase key.
    /// </summary>
    public AssetBundle GetAssetBundle(string strName)
    {
        AssetPack assetPack;
        if (m_dicAllAssets.TryGetValue(strName, out assetPack))
        {
            return assetPack.m_AssetBundle;
        }
        else
        {
            return null;
        }
    }

    public Object GetDataAsset(string strName)
    {
        strName = strName.ToLower();
        AssetPack assetPack;
        if (m_dicAllAssets.TryGetValue(strName, out assetPack))
        {
            return assetPack.m_DataAsset;
        }
        else
        {
            return null;
        }
    }
}
