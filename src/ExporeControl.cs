/*
 * Pushes the ExporePanel in the lobby through a PushPanel coroutine run on DelayedTask.
 */
using MG004.Lib;

public class ExporeControl : Singleton<ExporeControl>
{
    public void OpenExporePanel()
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.ExporePanel,
            DataLocation.Lobby));
    }
}
