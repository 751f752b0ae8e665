/*
 * On Awake, sets the CanvasScaler on the same object to match width and height at 0.844 when
 * DeviceUtil reports device type 1, and to match width only (0) otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasScalerFit : MonoBehaviour
{
    private CanvasScaler _canvas;
    private float baseWidth = 720f;
    private float baseHeight = 1560f;
    private void Awake()
    {
        _canvas = this.GetComponent<CanvasScaler>();

        if(1 == MG004.Lib.DeviceUtil.GetDeviceType())
        {
            _canvas.matchWidthOrHeight =  0.844f;
        }
        else
        {
            _canvas.matchWidthOrHeight =  0;
        }
    }
}
