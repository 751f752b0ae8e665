using Lib;
using MG004;
using MG004.Login;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LoginTests : GameTest
{
    static BasePanel Top => UIManager.GetInstance.getTopPanel();

    [Fact]
    public void WeChatButtonLogsInThroughTheSdkOnlyAfterTheAgreementAndTheNextBootSkipsTheLoginPanel()
    {
        BootToLogin();
        var login = (LoginPanel)Top;
        login.TogAgree.isOn = false;
        // Agreement off (the player unticks it): the agreement panel opens and nothing goes to the SDK or the server.
        ExecuteEvents.Click(login.BtnWeChat.gameObject);
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoginAgreePanel);
        RunFor(1);
        Assert.True(string.IsNullOrEmpty(NetUtil.UserToken));
        Assert.True(login.BtnWeChat.raycastTarget);

        // Confirm ticks it and goes on: LoginWechat → OnWechatLogin → user/wechat_register → land loading.
        ExecuteEvents.Click(((LoginAgreePanel)Top).BtnConfirm);
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoadingPanel);
        Assert.True(login.TogAgree.isOn);
        Assert.Equal("seed-token-1001", NetUtil.UserToken);
        Assert.Equal("1001", Singleton<LoginModel>.Instance.UserId);

        // A new process on the same persistent folder: the saved token goes straight to land loading.
        EngineLoop.Reset();
        ResetStatics();
        Assert.Null(NetUtil.UserToken);
        BootStartScene();
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoadingPanel);
        Assert.Equal("seed-token-1001", NetUtil.UserToken);
        Assert.Equal("1001", Singleton<LoginModel>.Instance.UserId);
        Assert.Null(GameObject.Find("Canvas/LoginPanel"));
    }

    [Fact]
    public void PhonePanelShowsTheServersMessageForABadNumberOrCodeAndLogsInWithAGoodOne()
    {
        BootToLogin();
        var login = (LoginPanel)Top;
        login.TogAgree.isOn = true;
        ExecuteEvents.Click(login.BtnPhone);
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.PhoneNumLoginPanel);
        var phone = (PhoneNumLoginPanel)Top;
        RunFor(0.1f);

        // Empty number: the server's message as a tip, the code button usable again.
        ExecuteEvents.Click(phone.BtnGetCode.gameObject);
        Assert.False(phone.BtnGetCode.raycastTarget);
        RunUntil(() => TipShown("手机号不能为空"));
        Assert.True(phone.BtnGetCode.raycastTarget);

        // A good number: the code is sent and the button counts down.
        phone.PhoneText.text = "13800000000";
        ExecuteEvents.Click(phone.BtnGetCode.gameObject);
        RunUntil(() => phone.CodeBtnText.text == "60s");
        Assert.False(phone.BtnGetCode.raycastTarget);

        // A wrong code keeps the panel; the right one logs in and closes it.
        phone.CodeText.text = "000000";
        ExecuteEvents.Click(phone.BtnLogin);
        RunUntil(() => TipShown("验证码错误"));
        Assert.Same(phone, Top);
        phone.CodeText.text = "123456";
        ExecuteEvents.Click(phone.BtnLogin);
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoadingPanel);
        Assert.False(phone.gameObject.activeSelf);
        Assert.Equal("seed-token-1001", NetUtil.UserToken);
    }

    [Fact]
    public void IdCardPanelRefusesABadNumberAndReachesTheServerWithAGoodOne()
    {
        IOHelper.Save(new ItemUserInfo { user_id = "1001", user_token = "seed-token-1001" });
        BootStartScene();
        RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainGameMap");

        // The seed user has not passed the check, so loading ends at the ID-card panel.
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoginAuthPanel);
        var auth = (LoginAuthPanel)Top;
        var other = Singleton<MG004.UserInfo.UserInfoModel>.Instance.mInfoUserLand.data.other_data;
        auth.NameText.text = "张三";
        auth.IdCardText.text = "12345";
        ExecuteEvents.Click(auth.BtnConfirm);
        RunFor(1);
        Assert.False(other.is_authentication);
        Assert.True(auth.gameObject.activeSelf);
        auth.IdCardText.text = "11010119900307001X";
        ExecuteEvents.Click(auth.BtnConfirm);
        RunUntil(() => other.is_authentication);
        Assert.False(auth.gameObject.activeSelf);
    }
}
