/*
 * Image subclass that loads its sprite from a URL, running NetUtil's coroutine on itself. Awake
 * and mesh building just defer to the base Image.
 */
using Logic;
using Lib;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

public class XHImage : Image
{
    protected override void Awake()
    {
        base.Awake();
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        base.OnPopulateMesh(toFill);
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    /// <param name="imgUrl"></param>
    public void SetImage(string imgUrl, bool IsUseNativeSize=false)
    {
        // Unity cannot start a coroutine on an inactive object, so the call does nothing while the
        // image is disabled or hidden.
        if (isActiveAndEnabled)
        {
            StartCoroutine(NetUtil.AsyncChangeImageSprite(this, imgUrl, IsUseNativeSize));
        }
    }
}
