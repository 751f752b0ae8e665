using System;
using UnityEngine;

namespace MG004.Login
{
    /// <summary>
    /// User agreement: confirm closes the panel and runs confirmAction; close only closes.
    /// </summary>
    public class LoginAgreePanel : BasePanel
    {
        public GameObject BtnConfirm;
        public GameObject BtnClose;
        public Action confirmAction;

        private void Start()
        {
            EventTriggerListener.Get(BtnConfirm).onClick = (go) =>
            {
                ClosePanel();
                confirmAction?.Invoke();
            };
            EventTriggerListener.Get(BtnClose).onClick = (go) => ClosePanel();
        }

        public void ClosePanel()
        {
            UIManager.GetInstance.CloseWin(this);
        }
    }
}
