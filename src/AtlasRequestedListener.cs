/*
 * Answers Unity's SpriteAtlasManager.atlasRequested for as long as this component lives, by
 * loading the atlas named by the tag through AtlasManager and handing it to Unity's callback; each
 * request is logged at error level.
 */
using System;
using PRIDENO.Lib;
using UnityEngine;
using UnityEngine.U2D;

public class AtlasRequestedListener : MonoBehaviour
{
    private void Awake()
    {
        SpriteAtlasManager.atlasRequested += RequestAtlas;
    }

    private void OnDestroy()
    {
        SpriteAtlasManager.atlasRequested -= RequestAtlas;
    }

    //在图集界面第一次没有加载AB图集的时候SpriteAtlasManager需要加载
    //在第一次设置Image.sprite时SpriteAtlasManager尝试加载图集，但是这个时候是加载外置图集，可是加载外置图集是异步的，所以
    //加载外置图集会失败，
    private void RequestAtlas(string tag, Action<SpriteAtlas> callback)
    {
        XHLog.Error("RequestAtlas: " + tag);
        DelayedTask.Instance.StartCoroutine(Singleton<AtlasManager>.Instance.GetSpriteAtlasByAtlasName(tag, callback));
    }
}
