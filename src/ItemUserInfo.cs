using System;

/// <summary>
/// The logged-in user, saved on the device; its token signs the requests.
/// </summary>
[Serializable]
public class ItemUserInfo : ItemBase
{
    public string user_id = "";
    public string user_token = "";
}
