/*
 * Boots the Start scene to the login panel with the app version matching the server's. It then
 * checks that config, game index and game params loaded and that both versions were recorded.
 */
using System;
using MG004;
using MG004.Common;
using MG004.Lib;
using Xunit;

public class BootTests : GameTest
{
    [Fact]
    public void StartSceneBootsThroughConfigAndUpdateCheckToTheLoginPanel()
    {
        Environment.SetEnvironmentVariable("GAME_APP_VERSION", "0.0.1"); // the server's app version: no app update
        BootToLogin();

        Assert.NotNull(HallController.SDK_CONNECT.GetComponent<ManagerRoot>());
        // The asset config is expected to hold two build-data rows.
        Assert.Equal(2, CfgData.Instance.Cfg_BuildDatas.Count);
        Assert.Equal(1, CfgModel.Instance.mInfoGameIndex.code);
        Assert.Equal(1, CfgModel.Instance.mInfoGameParams.code);
        Assert.Equal("1", Define.Assetversion);
        Assert.Equal("0.0.1", Define.CurAppVersion);
    }
}
