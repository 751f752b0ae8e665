/// <summary>
/// Happy-land catch flow around the capture panel (UICapturePanel).
/// </summary>
public class HappyLandControl : Singleton<HappyLandControl>
{
    // An extra catch was granted: the capture panel comes back on top for another try.
    public void ResumeComeBack()
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UICapturePanel));
    }

    // No extra catch: the capture is over.
    public void CloseCapturePanel()
    {
        MG004.UIManager.GetInstance.CloseWin(UIPanelTypeEnum.UICapturePanel);
    }

    // The box reward has been revealed: the catch animation ends with its panel.
    public void CloseAni()
    {
        CloseCapturePanel();
    }
}
