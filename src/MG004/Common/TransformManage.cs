/*
 * Keeps a shared list of staff seat transforms, which InitData empties and nothing here fills.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MG004.Common
{
    public class TransformManage : Singleton<TransformManage>
    {
        public List<Transform> StaffSeatTransform = new List<Transform>();
        public void InitData()
        {
            StaffSeatTransform.Clear();
        }
    }
}
