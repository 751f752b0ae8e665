using UnityEngine;

namespace MG004.Login
{
    /// <summary>
    /// ID-card check: real name and ID number go to LoginNet.ReqLoginAuth; once passed the game goes on.
    /// </summary>
    public class LoginAuthPanel : BasePanel
    {
        public XHText NameText;
        public XHText IdCardText;
        public GameObject BtnConfirm;

        private void Start()
        {
            EventTriggerListener.Get(BtnConfirm).onClick = (go) =>
                Singleton<LoginNet>.Instance.ReqLoginAuth(NameText.text, IdCardText.text, (ok) =>
                {
                    if (ok)
                    {
                        UIManager.GetInstance.CloseWin(this);
                        Singleton<LoginController>.Instance.NormalGameProc();
                    }
                });
        }
    }
}
