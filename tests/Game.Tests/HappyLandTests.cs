/*
 * Tests the happy-land feature from the main map. Requests go through FarmTests.Call and are
 * checked against HappyLandModel after the server answers. The panel tests push a capture panel
 * first, so they can check that closing a child panel also closes or keeps the capture panel
 * beneath it. The animated panels are stepped in game seconds with RunFor, and their positions are
 * checked at set times.
 */
using MG004;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static FarmTests;

public class HappyLandTests : GameTest
{
    static UIPanelTypeEnum Top() => UIManager.GetInstance.getTopPanelType();

    [Fact]
    public void EnterRewardFragmentExtraTriesAndFertilizerGiftGoThroughTheServerIntoTheModel()
    {
        EnterMap();
        HappyLandModel m = HappyLandModel.Instance;
        Assert.True(Call(HappyLandNet.Instance.EnterHappyLand));
        Assert.Equal(4, m.HappyLandFragmentDic.Count);
        // The expected counts are 3 exports of a maximum of 3, 2 resumes and 2 fertilizer gifts.
        Assert.Equal((3, 3, 2, 2), (m.HappyLandExportTimes, m.HappyLandExportMaxTimes, m.MaxResumTimes, m.RewardFeiLiaoTimes));

        Assert.True(Call(a => HappyLandNet.Instance.ReqReward("102", a)));
        Assert.True(m.infoHappyLandReward.data.is_give);
        Assert.True(Call(a => HappyLandNet.Instance.ReqGetFragment("102", a)));
        Assert.True(Call(HappyLandNet.Instance.AddCoinTimes));
        // Watching an ad also raises the user's watch_ads_num on the server.
        Assert.True(Call(a => HappyLandNet.Instance.AddWitchAdsTimes(a, "ad1", "rit1")));
        Assert.Equal(1, UserEffectsNet.Instance.spliteData.watch_ads_num);
        // Entering again rereads the server's state, so the counts below come from the server and
        // not only from local updates.
        Assert.True(Call(HappyLandNet.Instance.EnterHappyLand));
        HappyLandFragment f = Assert.Single(m.HappyLandFragmentDic[MapModelChoose.Volcano]);
        Assert.Equal((102, 1), (f.CropID, f.Index));
        Assert.Equal((4, 1, 1), (m.HappyLandExportTimes, m.BuyExporeTimes, m.AdsExporeTimes));

        Assert.True(Call(HappyLandNet.Instance.GiveFeiLiao));
        Assert.True(Call(HappyLandNet.Instance.GiveFeiLiao));
        Assert.Equal((0, true), (m.RewardFeiLiaoTimes, m.IsGiveFeiLiao));
        // The two gifts above used both of the 2 gift times, so a third is refused.
        Assert.False(Call(HappyLandNet.Instance.GiveFeiLiao));
    }

    [Fact]
    public void AddCatchPanelGrantsACatchForAnAdOrClosesTheCaptureWhenTimeRunsOut()
    {
        EnterMap();
        Assert.True(Call(HappyLandNet.Instance.EnterHappyLand));
        Assert.True(Call(a => HappyLandNet.Instance.ReqReward("102", a)));
        // The capture panel under the pushed panel shows which panels a close removes.
        Push<BasePanel>(UIPanelTypeEnum.UICapturePanel);
        AddCatchTimesPanel panel = Push<AddCatchTimesPanel>(UIPanelTypeEnum.UIAddCatchTimesPanel);
        panel.Open(102);
        Assert.Equal("免广告再抓一次", panel.AdsBtnTxt.text);

        ExecuteEvents.Click(panel.Btn);
        // The click spends a free ad, so FreeAdsTimes reaching 1 marks the grant; the wait also
        // lets the request finish.
        RunUntil(() => ChangeSceneModel.Instance.FreeAdsTimes == 1);
        Assert.Equal(1, HappyLandModel.Instance.MaxResumTimes);
        Assert.Equal(UIPanelTypeEnum.UICapturePanel, Top());
        Assert.False(panel.gameObject.activeSelf);
        // Re-entering shows that the server kept MaxResumTimes at 1 (down from 2).
        Assert.True(Call(HappyLandNet.Instance.EnterHappyLand));
        Assert.Equal(1, HappyLandModel.Instance.MaxResumTimes);

        panel = Push<AddCatchTimesPanel>(UIPanelTypeEnum.UIAddCatchTimesPanel);
        panel.Open(102);
        // The countdown has not run out by 9 seconds but has by 10.5. When it runs out, it closes
        // both this panel and the capture panel.
        RunFor(9f);
        Assert.Equal(UIPanelTypeEnum.UIAddCatchTimesPanel, Top());
        RunFor(1.5f);
        Assert.NotEqual(UIPanelTypeEnum.UIAddCatchTimesPanel, Top());
        Assert.NotEqual(UIPanelTypeEnum.UICapturePanel, Top());
    }

    [Fact]
    public void FragmentRevealCountsTheFragmentAndClosesWithTheCaptureOnlyAfterTheReveal()
    {
        EnterMap();
        Push<BasePanel>(UIPanelTypeEnum.UICapturePanel);
        GetCropFragementPanel panel = Push<GetCropFragementPanel>(UIPanelTypeEnum.UIGetCropFragementPanel);
        panel.Open(101, "crop_fragment", 0);
        // Opening the panel counts the fragment: crop 101 goes from none to 1.
        Assert.Equal(1, CollectModel.Instance.CollectDic[101]);
        Assert.Equal("小麦图鉴", panel.Tips.text);
        ExecuteEvents.Click(panel.Btn);
        // A click during the reveal does nothing; the panel stays on top.
        Assert.Equal(UIPanelTypeEnum.UIGetCropFragementPanel, Top());

        // After the reveal, the first lock is hidden and the second stays shown.
        RunFor(2.5f);
        Assert.False(panel.SuoArr[0].activeSelf);
        Assert.True(panel.SuoArr[1].activeSelf);
        ExecuteEvents.Click(panel.Btn);
        Assert.NotEqual(UIPanelTypeEnum.UIGetCropFragementPanel, Top());
        Assert.NotEqual(UIPanelTypeEnum.UICapturePanel, Top());

        // The fourth fragment lands in the fourth slot of the 2x2 grid.
        CollectModel.Instance.AddCollectFragment(101, 2);
        panel = Push<GetCropFragementPanel>(UIPanelTypeEnum.UIGetCropFragementPanel);
        panel.Open(101, "crop_fragment", 0);
        Assert.Equal(new Vector3(-50, 50, 0), panel.FrageIcon.transform.localPosition);
    }

    [Fact]
    public void BirdComesAfterItsTimeFliesInAndOpensTheExplorePanelWhenTapped()
    {
        EnterMap();
        GameObject bird = MainUIControl.Instance.MainUi.Bird;
        // The bird has not come after 59 seconds but has by 62.5, and it stops at x = 0.
        RunFor(59f);
        Assert.False(ExporeModel.Instance.IsBirdHaveCome);
        RunFor(3.5f);
        Assert.True(ExporeModel.Instance.IsBirdHaveCome);
        Assert.Equal(0f, bird.transform.localPosition.x, 3);
        ExecuteEvents.Click(bird);
        RunUntil(() => Top() == UIPanelTypeEnum.ExporePanel);
        // Tapping the bird opens the explore panel and hides the bird.
        Assert.False(bird.activeSelf);
    }

    [Fact]
    public void SceneChangeCloudSlidesInFromTheLeftAndOutToTheRight()
    {
        EnterMap();
        ZhuanChangPanel panel = Push<ZhuanChangPanel>(UIPanelTypeEnum.UIZhuanChangPanel);
        panel.StartTransform();
        // The cloud starts off screen to the left at x = -1890.
        Assert.Equal(-1890f, panel.Cloud.localPosition.x);
        RunFor(0.3f);
        Assert.InRange(panel.Cloud.localPosition.x, -1889f, -480f);
        RunFor(0.4f);
        // After 0.7 seconds in all, the cloud rests at -479.
        Assert.Equal(-479f, panel.Cloud.localPosition.x, 3);
        panel.CloudGo();
        RunFor(0.7f);
        // CloudGo moves the cloud to 1898, on the right, within 0.7 seconds.
        Assert.Equal(1898f, panel.Cloud.localPosition.x, 3);
    }
}
