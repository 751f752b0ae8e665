using DG.Tweening;
using UnityEngine;

/// <summary>
/// Holds the main map's main panel, which registers itself when it wakes.
/// </summary>
public class MainUIControl : Singleton<MainUIControl>
{
    public MainUIPanel MainUi;
}

/// <summary>
/// Main panel of MainGameMap: the coin cool-down and the explore bird.
/// </summary>
public class MainUIPanel : BasePanel
{
    public GameObject Bird;
    // Seconds before the coins can be collected again.
    public long coolTime;

    private void Awake()
    {
        Singleton<MainUIControl>.Instance.MainUi = this;
        EventTriggerListener.Get(Bird).onClick = (go) =>
        {
            Bird.SetActive(false);
            Singleton<ExporeControl>.Instance.OpenExporePanel();
        };
    }

    // The explore bird has come: it flies in from the left; a tap opens the explore panel.
    public void StartFly()
    {
        Bird.SetActive(true);
        Bird.transform.localPosition = new Vector2(-900, 300);
        Bird.transform.DOLocalMoveX(0, 2f);
    }
}
