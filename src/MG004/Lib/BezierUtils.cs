using UnityEngine;

namespace MG004.Lib
{
    public static class BezierUtils
    {
        /// <summary>
        /// segmentNum points on the quadratic Bezier curve from start through control to end, at
        /// t = 1/segmentNum ... 1; the start point itself is left out, as the mover is already there.
        /// </summary>
        public static Vector3[] GetBezierList(Vector3 start, Vector3 control, Vector3 end, int segmentNum)
        {
            Vector3[] points = new Vector3[segmentNum];
            for (int i = 1; i <= segmentNum; i++)
            {
                float t = i / (float)segmentNum;
                float u = 1 - t;
                points[i - 1] = new Vector3(
                    u * u * start.x + 2 * u * t * control.x + t * t * end.x,
                    u * u * start.y + 2 * u * t * control.y + t * t * end.y,
                    u * u * start.z + 2 * u * t * control.z + t * t * end.z);
            }
            return points;
        }
    }
}
