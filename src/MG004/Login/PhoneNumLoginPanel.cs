using System.Collections;
using UnityEngine;

namespace MG004.Login
{
    /// <summary>
    /// Phone login: the number and the SMS code are the texts the input fields fill.
    /// </summary>
    public class PhoneNumLoginPanel : BasePanel
    {
        public XHText PhoneText;
        public XHText CodeText;
        public XHImage BtnGetCode;
        public XHText CodeBtnText;
        public GameObject BtnLogin;
        public GameObject BtnClose;

        private void Start()
        {
            EventTriggerListener.Get(BtnGetCode.gameObject).onClick = OnGetCodeClick;
            EventTriggerListener.Get(BtnLogin).onClick = OnLoginClick;
            EventTriggerListener.Get(BtnClose).onClick = (go) => UIManager.GetInstance.CloseWin(this);
        }

        // The button stays off until the server answers; LoginNet re-enables it on failure.
        private void OnGetCodeClick(GameObject go)
        {
            BtnGetCode.raycastTarget = false;
            Singleton<LoginNet>.Instance.LoginGetPhoneCode(PhoneText.text, 0, BtnGetCode);
        }

        // Type 2: code login.
        private void OnLoginClick(GameObject go)
        {
            Singleton<LoginNet>.Instance.LoginPhoneNum(PhoneText.text, CodeText.text, 2, (ok) =>
            {
                if (ok)
                {
                    UIManager.GetInstance.CloseWin(this);
                }
            });
        }

        // Code sent: the button counts down 60 s before it can ask again.
        public void SetPhoneCodeBtn()
        {
            StartCoroutine(CodeCoolDown());
        }

        private IEnumerator CodeCoolDown()
        {
            BtnGetCode.raycastTarget = false;
            for (int i = 60; i > 0; i--)
            {
                CodeBtnText.SetText(i + "s");
                yield return new WaitForSeconds(1);
            }
            CodeBtnText.SetText("获取验证码");
            BtnGetCode.raycastTarget = true;
        }
    }
}
