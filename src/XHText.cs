/*
 * Text subclass whose SetText assigns the given string straight to its displayed text.
 */
using Logic;
using UnityEngine;
using UnityEngine.UI;

public class XHText : Text
{
    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// 设置文本
    /// </summary>
    /// <param name="inputStr"></param>
    public void SetText(string inputStr)
    {
        text = inputStr;
    }
}
