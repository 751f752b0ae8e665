using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Chinese comments give the device feature each value refers to.
/// </summary>
public enum PermissionTypes
{
    Camera,     // 相机
    Location,   // 位置
    Mic,        // 录音
    Gallery,    // 相册
    Storage,    // 存储
    NetWork,     // 网络
    PhoneState,  // 通知
}
