/*
 * Reports whether the device model string contains one of a fixed set of iPhone identifiers.
 */
using UnityEngine;

namespace MG004.Lib
{
    public class IOSUtil
    {

        /// <summary>
        /// 目前机型为 iphonex , iphonexs , iphonexr , iphonexs MAX 等
        /// </summary>
        public static bool IsIOSBangScreen()
        {

            // Contains is a substring test, so any model string that includes one of these
            // identifiers returns true, even with more characters after it. Any other device,
            // including non-iOS ones, returns false.
            if (SystemInfo.deviceModel.Contains("iPhone10,3") ||
                SystemInfo.deviceModel.Contains("iPhone10,6") ||
                SystemInfo.deviceModel.Contains("iPhone11,2") ||
                SystemInfo.deviceModel.Contains("iPhone11,4") ||
                SystemInfo.deviceModel.Contains("iPhone11,6") ||
                SystemInfo.deviceModel.Contains("iPhone11,8") ||
                SystemInfo.deviceModel.Contains("iPhone12,1") ||
                SystemInfo.deviceModel.Contains("iPhone12,3") ||
                SystemInfo.deviceModel.Contains("iPhone12,5") ||
                SystemInfo.deviceModel.Contains("iPhone13,1") ||
                SystemInfo.deviceModel.Contains("iPhone13,2") ||
                SystemInfo.deviceModel.Contains("iPhone13,3") ||
                SystemInfo.deviceModel.Contains("iPhone13,4"))
            {
                return true;
            }
            return false;
        }
    }
}
