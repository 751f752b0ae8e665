using MG004.Common;
using MG004.Lib;
using MG004.UserInfo;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PRIDENO.Lib;

namespace MG004.Login
{
    public class LoginController : Singleton<LoginController>
    {
        private LoginPanel login;
        private LoadingPanel loading;
        private PhoneNumLoginPanel phoneCodePanel;
        private LoginAgreePanel loginAgreePanel;
        private LoginAuthPanel loginAuthPanel;
        public bool isSplashShowed;//闪屏是否被打开过
        public AsyncOperation AsyncSceneMap;
        public Toggle GetAgreeTog
        {
            get
            {
                return login?.TogAgree;
            }
        }

        public void ShowLoginPanel()
        {
            DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(UIPanelTypeEnum.LoginPanel, DataLocation.Lobby, OpenCallBack));
        }

        private void OpenCallBack(BasePanel b)
        {
            login = (LoginPanel)b;
            login.Init();
        }

        /// <summary>
        /// 关闭登录页面
        /// </summary>
        public void CloseLoginPanel()
        {
            login?.ClosePanel();
        }

        /// <summary>
        /// 激活登录按钮
        /// </summary>
        public void ActiveLoginBtn()
        {
            login?.ActiveBtn();
        }

        /// <summary>
        /// 不激活登录按钮
        /// </summary>
        public void UnactiveLoginBtn()
        {
            login?.UnActiveBtn();
        }

        /// <summary>
        /// 打开手机号登录界面
        /// </summary>
        public void ShowPhoneNumPanel()
        {
            DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(UIPanelTypeEnum.PhoneNumLoginPanel, DataLocation.Lobby, OpenPhoneCodeCallBack));
        }

        /// <summary>
        /// 开始微信登录
        /// </summary>
        public void LoginWeChat(string code)
        {
            Singleton<LoginNet>.Instance.LoginWeChat(code);
        }

        public void OpenPhoneCodeCallBack(BasePanel b)
        {
            phoneCodePanel = (PhoneNumLoginPanel)b;
        }

        /// <summary>
        /// 手机号验证码等待
        /// </summary>
        public void PhoneCodeCoolDown()
        {
            phoneCodePanel.SetPhoneCodeBtn();
        }

        /// <summary>
        /// 打开加载界面
        /// </summary>
        public void OpenLoadingPanel()
        {
            DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(UIPanelTypeEnum.LoadingPanel, DataLocation.Lobby, OpenLoadingback));
        }

        private void OpenLoadingback(BasePanel b)
        {
            loading = (LoadingPanel)b;
            loading.progress.value = 0;
        }

        /// <summary>
        /// 加载游戏地图界面
        /// </summary>
        public void LoadGameMap()
        {
            loading?.LoadGameMap();
        }

        /// <summary>
        /// 正常游戏流程
        /// </summary>
        public void NormalGameProc()
        {
            if (Singleton<UserInfoModel>.Instance.mInfoUserLand.data.other_data.is_show_indulge)
            {
                HealthCheck();
            }
            if (Singleton<GuildModel>.Instance.GuildStep >= 9 && !Singleton<CfgModel>.Instance.mInfoGameParams.data.is_apple_login)
            {
                Singleton<NotifyNet>.Instance.ReqNotifyContent();
            }
#if UNITY_IOS
            if (!Singleton<CfgModel>.Instance.mInfoGameParams.data.token_is_valid && Singleton<CfgModel>.Instance.mInfoGameParams.data.is_ali_risk)
            {
                UNITY2SDK.instance.GetAliDeviceToken(Singleton<LoginModel>.Instance.UserId);
            }
#endif
        }

        /// <summary>
        /// 健康系统
        /// </summary>
        public void HealthCheck()
        {
            string targetTime = TimeUtil.LongDateTimeToDateTimeString(DataUtil.GetUnixTime() + Singleton<UserInfoModel>.Instance.mInfoUserLand.data.other_data.indulge_time, "yyyy年MM月dd日HH时mm分ss秒");
            Singleton<AnnounceController>.Instance.InitUI("【健康系统】合理安排游戏时间，享受健康生活。建议您适当地休息休息眼睛，活动下身体。\n在" + targetTime + "后即可再次上线进行游戏！在畅享游戏的同时也要注意劳逸结合哦~", "TiShi", "确认", false, () => { Application.Quit(); });
        }

        /// <summary>
        /// 加载界面走完的流程
        /// </summary>
        public void LoadingDoneProcess()
        {
#if UNITY_IOS
            if (Singleton<CfgModel>.Instance.mInfoGameParams.data.token_is_valid)
            {
                UNITY2SDK.instance.LoadingDoneProc();
            }
            else
            {
                LoadGameMap();
            }
#elif UNITY_ANDROID
            if (Singleton<CfgModel>.Instance.mInfoGameParams.data.token_is_valid)
            {
                AndroidProxy.callSDKVoidMethod(AndroidProxyMethodName.LoadingDoneProc, string.Empty);
            }
            else
            {
                LoadGameMap();
            }
#endif

            if (!Singleton<UserInfoModel>.Instance.mInfoUserLand.data.other_data.is_authentication)
            {
                OpenLoginAuthPanel();
            }
            else
            {
                NormalGameProc();
            }

        }


        /// <summary>
        /// 打开用户协议
        /// </summary>
        public void OpenUserAgreePanel(Action action = null)
        {
            DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(UIPanelTypeEnum.LoginAgreePanel, DataLocation.Lobby, (BasePanel b) =>
            {
                loginAgreePanel = (LoginAgreePanel)b;
                loginAgreePanel.confirmAction = action;
            }));
        }

        /// <summary>
        /// 关闭用户协议
        /// </summary>
        public void CloseUserAgreePanel()
        {
            loginAgreePanel?.ClosePanel();
        }

        /// <summary>
        /// 打开实名认证
        /// </summary>
        public void OpenLoginAuthPanel()
        {
            DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(UIPanelTypeEnum.LoginAuthPanel, DataLocation.Lobby, LoginAuthBack));
        }

        private void LoginAuthBack(BasePanel basePanel)
        {
            loginAuthPanel = (LoginAuthPanel)basePanel;
        }
    }
}
