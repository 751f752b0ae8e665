/*
 * Sends user-profile, base-info and heart-use requests over WebSocketManager, and handles three
 * server message types. The constructor registers the handlers on MessageCenter, so they become
 * active when the singleton is first built. Each handler deserialises the protobuf payload into
 * its response type.
 */
using Msg;
using UnityEngine;
using LitJson;
using Lib;
using PRIDENO.Lib;

namespace MG004.UserInfo
{
    public class UserInfoNet : Singleton<UserInfoNet>
    {
        public UserInfoNet()
        {
            Singleton<MessageCenter>.Instance.addObserver(Msg.MsgType.InitUserInfo, CallBack_InitUserInfo);
            Singleton<MessageCenter>.Instance.addObserver(Msg.MsgType.EvNewGemstone, CallBack_GemChange);
            Singleton<MessageCenter>.Instance.addObserver(Msg.MsgType.GetUserInfo, CallBack_GetUserInfo);
        }

        void CallBack_InitUserInfo(byte[] data)
        {
            var res = WebSocketManager.ProtoBuf_Deserialize<ResInitUserInfo>(data);
            XHLog.Log("保存信息" + res.ErrCode);
            // ErrCode 0 marks success; any other code is only logged on the line above.
            if (res.ErrCode == 0)
            {
                XHLog.Log("保存信息成功");
            }
        }

        public void UserInfoReq(int Gender, string NickName, string Year, string Month, string HeadIcon)
        {
            ReqInitUserInfo baseInfo = new ReqInitUserInfo();
            baseInfo.BaseInfo = new UserBaseInfo();
            baseInfo.BaseInfo.Gender = Gender;
            baseInfo.BaseInfo.NickName = NickName;
            // Year and Month are joined as given, so "2000" and "5" give "2000-5-01" with no zero
            // padding.
            baseInfo.BaseInfo.Birthday = Year + "-" + Month + "-01";
            baseInfo.BaseInfo.HeaderUrl = HeadIcon;

            WebSocketManager.Instance.SendMsg(Msg.MsgType.InitUserInfo, baseInfo);

            XHLog.Log($"名字：{NickName}性别：{Gender}年龄年：{Year}年龄月：{Month}头像{HeadIcon}");
        }

        public void ReqUserBaseInfo()
        {
            // Sends only the message type, with no body.
            WebSocketManager.Instance.SendMsg(Msg.MsgType.GetUserInfo);
        }

        void CallBack_GetUserInfo(byte[] data)
        {
            var res = WebSocketManager.ProtoBuf_Deserialize<ResUserInfo>(data);
        }

        public void ReqUserHeart(string lastCourseId)
        {
            XHLog.Error("上报用户爱心消耗 --- : " + lastCourseId);
            ReqUserHeartTokenReport heart = new ReqUserHeartTokenReport();
            heart.LastCourseId = lastCourseId;
            // The id of the last course is the only field sent.
            WebSocketManager.Instance.SendMsg(Msg.MsgType.UserHeartTokenReport, heart);
        }

        void CallBack_AccountKickOut(object data)
        {
            KickOutPanel.Show(true);
        }

        void CallBack_GemChange(byte[] data)
        {
            var res = WebSocketManager.ProtoBuf_Deserialize<EvNewGemstone>(data);

            // Only the gem number from the event is logged.
            XHLog.Log("接收到服务器宝石消息：" + res.No);
        }
    }
}
