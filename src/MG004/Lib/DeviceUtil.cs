using System;
using UnityEngine;

namespace MG004.Lib
{
    public static class DeviceUtil
    {
        /// <summary>
        /// 1 for a phone (the long side at least 1.6 times the short one, e.g. 2340x1080), 2 for a
        /// pad (e.g. 2048x1536). Layouts enlarge buttons and widen the camera on phones.
        /// </summary>
        public static int GetDeviceType()
        {
            float longSide = Math.Max(Screen.width, Screen.height);
            float shortSide = Math.Min(Screen.width, Screen.height);
            return shortSide <= 0 || longSide / shortSide >= 1.6f ? 1 : 2;
        }
    }
}
