using System;
using System.IO;
using System.Linq;
using MG004;
using MG004.Lib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A panel whose prefab has a child Canvas at order 5 and a child Renderer at order 2 (from a test bundle).
public class SortProbePanel : BasePanel
{
    public Canvas inner;
    public Renderer fx;
    void Awake() { inner.sortingOrder = 5; fx.sortingOrder = 2; }
}

// UIManager's panel stack with sort orders, the panel prefab pool, the waiting panel and view, tips.
public class UiTests : GameTest
{
    static UIManager UI => UIManager.GetInstance;

    // Boots to the login panel; the task panel's bundle is then replaced by a SortProbePanel one.
    void BootWithProbePanel()
    {
        BootToLogin();
        string probe = Path.Combine(Persistent, "Android/data/lobby/panel/task/taskpanel.ab");
        Directory.CreateDirectory(Path.GetDirectoryName(probe));
        File.WriteAllText(probe, "prefab Canvas SortProbePanel");
    }

    [Fact]
    public void PushedPanelsStackTheirSortOrdersAndHidingOrDestroyingUnwindsThem()
    {
        BootWithProbePanel();
        int d = UI.getCurrMaxDepth();
        var probe = Push<SortProbePanel>(UIPanelTypeEnum.UITaskPanel);
        Assert.Equal((d, d + 5, d + 2, d + 5), (probe.GetComponent<Canvas>().sortingOrder, probe.inner.sortingOrder, probe.fx.sortingOrder, probe.curMaxDepth));
        // Pushed again while shown: still one entry, shifted once.
        Assert.Same(probe, Push<SortProbePanel>(UIPanelTypeEnum.UITaskPanel));
        Assert.Equal((d + 5, d + 5), (probe.inner.sortingOrder, probe.curMaxDepth));

        var build = Push<BasePanel>(UIPanelTypeEnum.UIBuildPanel);
        Assert.Equal(d + 6, build.GetComponent<Canvas>().sortingOrder);

        // Hidden under the top: orders back to the prefab's, off the stack; pushed again it is reused above the top.
        UI.CloseWin(probe);
        Assert.False(probe.gameObject.activeSelf);
        Assert.Equal((0, 5, 2, -1), (probe.GetComponent<Canvas>().sortingOrder, probe.inner.sortingOrder, probe.fx.sortingOrder, probe.curMaxDepth));
        // Put on and off the stack by hand, then hidden: each takes off the offset its push added.
        UI.OnlyPushBasePanel(probe);
        UI.OnlyPopBasePanel(probe);
        UI.OnlyPushBasePanel(probe);
        UI.CloseWin(probe);
        Assert.Equal((0, 5, 2, -1), (probe.GetComponent<Canvas>().sortingOrder, probe.inner.sortingOrder, probe.fx.sortingOrder, probe.curMaxDepth));
        Assert.Same(probe, Push<SortProbePanel>(UIPanelTypeEnum.UITaskPanel));
        Assert.Equal(d + 12, probe.inner.sortingOrder);
        Assert.Equal(UIPanelTypeEnum.UITaskPanel, UI.getTopPanelType());

        // A panel destroyed elsewhere is pruned from the top; a destroyed singleton is made anew on the next push.
        GameObject.Destroy(build.gameObject);
        UI.CloseWin(probe, false);
        RunFor(0.1f);
        Assert.Equal(UIPanelTypeEnum.LoginPanel, UI.getTopPanelType());
        Assert.Equal(d, UI.getCurrMaxDepth());
        Assert.NotSame(probe, Push<SortProbePanel>(UIPanelTypeEnum.UITaskPanel));
    }

    [Fact]
    public void PreloadedPanelPrefabsStayPooledUntilStartLoadingUnloadsThem()
    {
        BootWithProbePanel();
        const string path = "data/lobby/panel/task/taskpanel";
        int finished = 0;
        EngineLoop.Post(() => DelayedTask.Instance.StartCoroutine(UI.PreloadPanel(UIPanelTypeEnum.UITaskPanel, DataLocation.Lobby, () => finished++)));
        RunUntil(() => finished == 1);
        var prefab = AssetLoader.Instance.GetDataAsset(path);
        Assert.NotNull(prefab);

        var panel = Push<SortProbePanel>(UIPanelTypeEnum.UITaskPanel);
        Assert.Equal(UIPanelTypeEnum.UITaskPanel.ToString(), panel.name);
        Assert.Equal(Game.GetRootCanvas(), panel.transform.parent);

        // Loading a new scene's content drops the pooled prefab and its bundle.
        MessageCenter.Instance.PostEvent(eGameLogicEventType.StartLoading);
        RunFor(0.1f);
        Assert.Null(AssetLoader.Instance.GetDataAsset(path));
        Assert.True(prefab == null);
    }

    [Fact]
    public void WaitingPanelViewAndTipsShowOnTheRootCanvasAndCloseThemselves()
    {
        BootWithProbePanel();
        // HallController's Show loaded the overlay hidden; a PlayAd wait hides it after 10 s and reports the cancel.
        Assert.False(WaitingPanel.instance.gameObject.activeSelf);
        int cancelled = 0;
        WaitingPanel.closeBack = () => cancelled++;
        WaitingPanel.Show(0, ShowWaitingLocation.PlayAd);
        Assert.Equal(32766, WaitingPanel.instance.GetComponent<Canvas>().sortingOrder);
        RunFor(9.8f);
        Assert.True(WaitingPanel.instance.gameObject.activeSelf);
        RunFor(0.4f);
        Assert.False(WaitingPanel.instance.gameObject.activeSelf);
        Assert.Equal(1, cancelled);

        // The waiting view comes from its fx bundle, under the root canvas, drawn last when shown.
        EngineLoop.Post(WaitingView.initPrefab);
        RunFor(0.2f);
        var canvas = Game.GetRootCanvas();
        var view = canvas.Cast<Transform>().Single(t => t.name.StartsWith("waitingview", StringComparison.OrdinalIgnoreCase)).gameObject;
        Assert.False(view.activeSelf);
        WaitingView.ShowWaitingView();
        Assert.True(view.activeSelf);
        Assert.Same(view.transform, canvas.GetChild(canvas.childCount - 1));
        WaitingView.HideWaitingView();
        Assert.False(view.activeSelf);

        // A tip is a Text on top of the root canvas for 2 s.
        TipsView.ShowText("hello");
        var tip = canvas.GetChild(canvas.childCount - 1).GetComponent<Text>();
        Assert.Equal("hello", tip.text);
        RunFor(2.2f);
        Assert.True(tip == null);
    }
}
