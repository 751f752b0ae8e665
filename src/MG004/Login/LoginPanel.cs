using System;
using UnityEngine;
using UnityEngine.UI;

namespace MG004.Login
{
    /// <summary>
    /// Login panel: WeChat and phone login, both only with the user agreement accepted.
    /// </summary>
    public class LoginPanel : BasePanel
    {
        public Toggle TogAgree;
        public XHImage BtnWeChat;
        public GameObject BtnPhone;

        public void Init()
        {
            // Taps do not reach it while a WeChat login is under way (UnActiveBtn).
            EventTriggerListener.Get(BtnWeChat.gameObject).onClick = (go) => CheckAgree(WeChatLogin);
            EventTriggerListener.Get(BtnPhone).onClick = (go) => CheckAgree(Singleton<LoginController>.Instance.ShowPhoneNumPanel);
            ActiveBtn();
        }

        // Without the agreement ticked, the agreement panel opens; its confirm ticks it and goes on.
        private void CheckAgree(Action login)
        {
            if (TogAgree.isOn)
            {
                login();
                return;
            }
            Singleton<LoginController>.Instance.OpenUserAgreePanel(() =>
            {
                TogAgree.isOn = true;
                login();
            });
        }

        // The SDK answers through UNITY2SDK.OnWechatLogin, which re-enables the button on failure.
        private void WeChatLogin()
        {
            UnActiveBtn();
            WaitingPanel.Show(0, ShowWaitingLocation.Login);
            UNITY2SDK.instance.WechatLogin();
        }

        public void ActiveBtn()
        {
            BtnWeChat.raycastTarget = true;
        }

        public void UnActiveBtn()
        {
            BtnWeChat.raycastTarget = false;
        }

        public void ClosePanel()
        {
            UIManager.GetInstance.CloseWin(this);
        }
    }
}
