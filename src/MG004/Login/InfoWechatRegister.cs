using System;

/// <summary>
/// Answer of every login route (WeChat, phone, Apple): the user and the token.
/// </summary>
[Serializable]
public class InfoWechatRegister : InfoBase
{
    public WechatRegisterData data;
}
[Serializable]
public class WechatRegisterData
{
    public ItemUserInfo userinfo;
}
