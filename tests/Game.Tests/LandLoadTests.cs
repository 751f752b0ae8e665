using MG004;
using MG004.Login;
using MG004.UserInfo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LandLoadTests : GameTest
{
    [Fact]
    public void SavedTokenBootLoadsTheUserLandIntoTheModelsPreloadsThePanelsAndEntersMainGameMap()
    {
        // The seed user logged in earlier, with gold cached on the device since its last sync.
        IOHelper.Save(new ItemUserInfo { user_id = "1001", user_token = "seed-token-1001" });
        PlayerPrefs.SetString("ALLGOLD1001", "5000");
        BootStartScene();
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoadingPanel);
        var loading = (LoadingPanel)UIManager.GetInstance.getTopPanel();
        RunUntil(() => SceneManager.GetActiveScene().name == "MainGameMap");
        Assert.Equal(10, Singleton<LoginModel>.Instance.LoginStep);
        Assert.Equal(1f, loading.progress.value);

        // Land 1 grows crop 101; land 2 is open but empty.
        var land = Singleton<LandDataModel>.Instance;
        Assert.Equal(101, land.LandDataDic[1].BuildID);
        Assert.False(land.LandDataDic.ContainsKey(2));
        Assert.Equal(5f, land.BuildDataDic[1].ProductTimes);
        Assert.Equal(0, Singleton<BuildBuffModel>.Instance.InvestBuffDic[1].Times);
        Assert.Equal(1, land.LandBigLeveDic[2]);
        Assert.Contains(101, land.OwnerBuildDataDic.Keys);
        Assert.Equal(1.5f, land.m_HarvestGetSeedNum);
        Assert.Equal(1, Singleton<ChangeSceneModel>.Instance.CurIngUseID);
        Assert.Contains(1, Singleton<ChangeSceneModel>.Instance.SceneDataDic.Keys);

        // Gold: the cached 5000 before the server's 1000; seeds and fertilizer from the server.
        var user = Singleton<UserInfoModel>.Instance;
        Assert.True(user.AllGoldNum == BigVal.ToMap("5000"));
        Assert.Equal(10f, user.AllSeedNum);
        Assert.Equal(20f, user.AllFertilizerNum);
    }
}
