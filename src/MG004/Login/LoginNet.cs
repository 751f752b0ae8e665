/*
 * Sends login and verification requests as LitJson objects through NetUtil and reacts to the typed
 * replies. The WeChat, phone and Apple login paths all end in HandleLogin on success. HandleLogin
 * stores the user token on NetUtil, saves the user info and then asks ManagerRoot for land info.
 * Every method is async void, so callers cannot await it and learn the outcome only through the
 * optional Action<bool> callbacks or UI effects such as tips. WeChat login goes through
 * PostRepeat, while every other request uses PostOnce.
 */
using UnityEngine;
using Newtonsoft;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;
using MG004.Lib;
using MG004.Common;
using MG004.UserInfo;
namespace MG004.Login
{
    public class LoginNet : Singleton<LoginNet>
    {

        /// <summary>
        /// On failure this is the only login path here that re-enables the login button and closes
        /// the waiting panel itself before showing the server message.
        /// </summary>
        public async void LoginWeChat(string code)
        {
            var param = new LitJson.JsonData();
            param["code"] = code;
            param["client_type"] = Define.GetClientType();
            param["phone_model"] = SystemInfo.deviceModel;
            param["sys_version"] = SystemInfo.operatingSystem;

            var strRet = await global::Lib.NetUtil.PostRepeat<InfoWechatRegister>(Define.apiLoginWechat,
                     param.ToJson(), 0);
            if (strRet.success)
            {
                HandleLogin(strRet);
            }
            else
            {
                Singleton<LoginController>.Instance.ActiveLoginBtn();
                WaitingPanel.Close();
                TipsView.ShowText(strRet.msg);
            }
        }
        /// <summary>
        /// 手机验证码获取
        /// </summary>
        /// <param name="mobile">手机号</param>
        /// <param name="is_test">测试用</param>
        public async void LoginGetPhoneCode(string mobile, int is_test, XHImage btn = null)
        {
            var param = new LitJson.JsonData();
            param["mobile"] = mobile;
            param["is_test"] = is_test;

            var strRet = await global::Lib.NetUtil.PostOnce<InfoBase>(Define.apiLoginPhoneCode,
                     param.ToJson());
            if (strRet.success)
            {
                Singleton<LoginController>.Instance.PhoneCodeCoolDown();
            }
            else
            {
                TipsView.ShowText(strRet.msg);
                if (btn != null)
                {
                    btn.raycastTarget = true;
                }
            }
        }
        /// <summary>
        /// 手机号登录
        /// </summary>
        /// <param name="mobile">手机号</param>
        /// <param name="code">短信验证码，码必须是六位数</param>
        /// <param name="type">1文旅创客验证码登陆2通用验证码快速登录3通用旧密码验证,4体验账号快速登录</param>
        public async void LoginPhoneNum(string mobile,
                     string code, int type, Action<bool> action = null)
        {
            var param = new LitJson.JsonData();
            param["mobile"] = mobile;
            param["code"] = code;
            param["type"] = type;
            param["client_type"] = Define.GetClientType();
            param["phone_model"] = SystemInfo.deviceModel;
            param["sys_version"] = SystemInfo.operatingSystem;

            var strRet = await global::Lib.NetUtil.PostOnce<InfoWechatRegister>(Define.apiLoginPhone,
                     param.ToJson());
            if (strRet.success)
            {
                HandleLogin(strRet);
            }
            else
            {
                TipsView.ShowText(strRet.msg);
            }
            action?.Invoke(strRet.success);
        }

        void HandleLogin(InfoWechatRegister info)
        {
            // The token and user model are set and saved before GetUserLandInfo is called, so that
            // call runs with the new login state in place.
            global::Lib.NetUtil.UserToken = info.data.userinfo.user_token;
            Singleton<LoginModel>.Instance.mUserInfo = info.data.userinfo;
            IOHelper.Save(Singleton<LoginModel>.Instance.mUserInfo, true);
            ManagerRoot.Instance.GetUserLandInfo();
        }

        #region Login-Apple
        /// <summary>
        /// 苹果账号登录
        /// </summary>
        public async void ReqLoginAppleId(string apple_id, string auth_code, Action<bool> action = null)
        {
            // Apple login sends a fixed client_type of 0, while the other login paths send
            // Define.GetClientType().
            var client_type = 0;

            var param = new LitJson.JsonData();
            param["client_type"] = client_type;
            param["apple_id"] = apple_id;
            param["auth_code"] = auth_code;
            param["phone_model"] = SystemInfo.deviceModel;
            param["sys_version"] = SystemInfo.operatingSystem;
            var strRet = await global::Lib.NetUtil.PostOnce<InfoWechatRegister>(Define.apiLoginApple, param.ToJson());
            if (strRet.success)
            {
                HandleLogin(strRet);
            }
            else
            {
                TipsView.ShowText(strRet.msg);
            }

            action?.Invoke(strRet.success);
        }
        #endregion

        #region RiskCheck
        /// <summary>
        /// 阿里风控确认
        /// </summary>
        public async void ReqAliRiskCheck(string token)
        {
            var param = new LitJson.JsonData();
            param["token"] = token;
            var strRet = await global::Lib.NetUtil.PostOnce<InfoBase>(Define.apiAliRisk, param.ToJson());
            if (strRet.success)
            {

                if (Singleton<CfgModel>.Instance.mInfoGameParams.data.is_td_risk == true)
                {
                    UNITY2SDK.instance.InitTdSdk("1");
                }
            }
        }

        /// <summary>
        /// TdTokenCheck
        /// </summary>
        public async void ReqTdRiskCheck(string tdtoken, string type = "1")
        {
            var param = new LitJson.JsonData();
            param["tdtoken"] = tdtoken;
            param["type"] = type;
            var strRet = await global::Lib.NetUtil.PostOnce<InfoBase>(Define.apiTdRisk, param.ToJson());
        }

        #endregion

        #region Login-Auth
        /// <summary>
        /// IDCardCheck
        /// </summary>
        public async void ReqLoginAuth(string realname, string id_card, Action<bool> action = null)
        {
            var param = new LitJson.JsonData();
            param["realname"] = realname;
            param["id_card"] = id_card;
            var strRet = await global::Lib.NetUtil.PostOnce<InfoBase>(Define.apiLoginAuth, param.ToJson());
            TipsView.ShowText(strRet.msg);
            if (strRet.success)
            {
                Singleton<UserInfoModel>.Instance.mInfoUserLand.data.other_data.is_authentication = true;
            }

            action?.Invoke(strRet.success);
        }

        #endregion
    }

}
