using UnityEngine;
using MG004.Lib;

public class ThrdCameraAdjust : MonoBehaviour
{
    /// <summary>
    /// 摄像机初始视角
    /// </summary>
    private float CameraAdjust;

    /// <summary>
    /// 当前场景摄像机
    /// </summary>
    Camera curCamera;

    /// <summary> 参考屏幕宽度 </summary>
    private const int Width = 2436;
    /// <summary> 参考屏幕高度 </summary>
    private const int Height = 1125;

    /// <summary>
    ///  屏幕摄像机视角的调节比例
    /// </summary>
    float ratio = 0f;

    public float increaseFieldOfView_ = 1;

    void Start()
    {
        //获取当前场景摄像机
        curCamera = gameObject.GetComponent<Camera>();
        //摄像机  安卓  field of view  初始值是60   苹果 60
        CameraAdjust = curCamera.fieldOfView;
        //调整摄像机
        MainCameraAdjust();
    }

    /// <summary>  自适应摄像头 调试界面适配 </summary> 
    public void MainCameraAdjust()
    {


        //每次使用的时候都进行判断 主要是 游戏刚起来时 取值为0
        if (ratio == 0)
        {
            //iphone x 的宽高比
            //iphone x 的宽高比 和 当前设备的宽高比 的 倍数
            ratio = (Width * 1.0f / Height) / (Screen.width * 1.0f / Screen.height);
            // The extra multiplier applies only when the device type is 1, and only on the first
            // calculation, because ratio is then cached.
            if (DeviceUtil.GetDeviceType() == 1)
            {
                ratio *= increaseFieldOfView_;
            }
        }
        // Uses the field of view captured in Start, so repeated calls do not compound. For
        // example, on a 1920x1080 screen ratio is about 2.165/1.778, roughly 1.218, so 60 becomes
        // about 73.
        curCamera.fieldOfView = (ratio )* CameraAdjust;
    }

}
