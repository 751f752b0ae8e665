using System;

/// <summary>
/// Every server answer: {"code":1,"msg":"","data":{...}}; code 1 is success, otherwise msg says why.
/// </summary>
[Serializable]
public class InfoBase
{
    public int code;
    public string msg;

    public bool success
    {
        get { return code == 1; }
    }
}

/// <summary>
/// Base of the rows shown in lists (XHList, UIElement).
/// </summary>
[Serializable]
public class ItemBase
{
}
