using System;
using MG004.Lib;

/// <summary>
/// The system notice, shown in the notice panel when the server has one.
/// </summary>
public class NotifyNet : Singleton<NotifyNet>
{
    public async void ReqNotifyContent()
    {
        InfoNotice info = await Lib.NetUtil.PostOnce<InfoNotice>(Define.apiNoticeContent, "");
        if (info.success && info.data != null && !string.IsNullOrEmpty(info.data.content))
        {
            Singleton<AnnounceController>.Instance.InitUI(info.data.content, info.data.title, "确认", true, null);
        }
    }
}

#region 系统公告 systems/notice
[Serializable]
public class InfoNotice : InfoBase
{
    public NoticeData data;
}
[Serializable]
public class NoticeData
{
    public string title;
    public string content;
}
#endregion
