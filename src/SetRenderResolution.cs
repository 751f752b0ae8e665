/*
 * Sends the main camera's output into a render texture sized from the screen and a scale picked
 * from Screen.height, and shows that texture on a RawImage. SetResolution saves the scale in
 * Define, builds the texture, points Camera.main and the RawImage at it, then turns on the second
 * camera; OnDestroy frees the texture.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using PRIDENO;
using PRIDENO.Lib;
using PRIDENO.View;
using MG004.Lib;
using ProtoMsg;

//房间分辨率设置
public class SetRenderResolution : MonoBehaviour
{
    public RawImage rawImage;
    public Camera rawImageCamera;
    private RenderTexture rt;

    void Awake()
    {
        // Every height band passes 1.0, so the texture always matches the screen size; a lower
        // scale would shrink it, e.g. 0.75 on a 1080x2340 screen gives 810x1755.
        if(Screen.height>2000)
        {
            SetResolution(1.0f);
        }
        else if(Screen.height>1200)
        {
           SetResolution(1.0f);
        }
        else if (Screen.height > 1000)
        {
            SetResolution(1.0f);
        }
        else if(Screen.height>800)
        {
            SetResolution(1.0f);
        }
        else if (Screen.height > 700)
        {
            SetResolution(1.0f);
        }
        else
        {
            SetResolution(1.0f);
        }
    }
    private void SetResolution(float scale)
    {
        XHLog.Error("SetResolution scale: " + scale);
        Define.ResolutionScale = scale;
        //获取设置的目标分辨率的比列
        int width = Mathf.RoundToInt(Screen.width * scale);
        int height = Mathf.RoundToInt(Screen.height * scale);

        // 24 asks for a 24-bit depth buffer; antialiasing has to be set before the texture is
        // first created, which happens when a camera first renders into it.
        rt = new RenderTexture(width, height, 24);
        //设置抗锯齿级别
        rt.antiAliasing = 2;
        // Camera.main must exist here; once it has a targetTexture it stops drawing to the screen,
        // so its image is seen only through the RawImage.
        Camera.main.targetTexture = rt;
        //设置画布中RawImage为自定义的纹理贴图
        rawImage.texture = rt;
        //开启相机
        rawImageCamera.enabled = true;
    }

    // The texture made in Awake goes with this object.
    void OnDestroy()
    {
        Destroy(rt);
    }
}
