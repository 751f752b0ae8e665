// Stands in for SuperScrollView's LoopGridViewItem: a pooled grid item.
using UnityEngine;

namespace SuperScrollView
{
    public class LoopGridViewItem : MonoBehaviour
    {
        public bool IsInitHandlerCalled { get; set; }
        public string ItemPrefabName { get; set; }
    }
}
