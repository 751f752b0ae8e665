/*
 * Stops the local server after reaching the login panel, then checks that a login tap disables its
 * button and that the network failure tip frees it again, with no token kept.
 */
using MG004;
using MG004.Login;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class NetTests : GameTest
{
    [Fact]
    public void WithTheServerGoneALoginShowsTheNetworkFailureAndFreesItsButton()
    {
        BootToLogin();
        LoginPanel login = (LoginPanel)UIManager.GetInstance.getTopPanel();
        Server.StopAsync().GetAwaiter().GetResult();

        ExecuteEvents.Click(login.BtnWeChat.gameObject);
        Assert.False(login.BtnWeChat.raycastTarget);
        RunUntil(() => TipShown("网络异常，请稍后再试"));
        Assert.True(login.BtnWeChat.raycastTarget);
        Assert.True(string.IsNullOrEmpty(Lib.NetUtil.UserToken));
    }
}
