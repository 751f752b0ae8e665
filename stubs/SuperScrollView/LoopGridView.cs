// Stands in for SuperScrollView's LoopGridView: every item comes from the caller's factory, pooled by prefab name (no layout).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SuperScrollView
{
    public class LoopGridView : MonoBehaviour
    {
        public int mFixedRowOrColumnCount = 1; // columns per row
        // Made on first use: Instantiate copies this assembly's fields whole, so a copied unused view gets its own.
        Dictionary<string, List<LoopGridViewItem>> pools;
        List<LoopGridViewItem> shown;

        public void InitGridView(int itemTotalCount, Func<LoopGridView, int, int, int, LoopGridViewItem> onGetItemByRowColumn)
        {
            pools ??= new Dictionary<string, List<LoopGridViewItem>>();
            shown ??= new List<LoopGridViewItem>();
            foreach (var item in shown)
            {
                item.gameObject.SetActive(false);
                pools[item.ItemPrefabName].Add(item);
            }
            shown.Clear();
            for (int i = 0; i < itemTotalCount; i++)
            {
                var item = onGetItemByRowColumn(this, i, i / mFixedRowOrColumnCount, i % mFixedRowOrColumnCount);
                if (item != null) shown.Add(item);
            }
        }

        // A pooled item, or a copy of the view's child named itemPrefabName (kept inactive as the template).
        public LoopGridViewItem NewListViewItem(string itemPrefabName)
        {
            pools ??= new Dictionary<string, List<LoopGridViewItem>>();
            if (!pools.TryGetValue(itemPrefabName, out var pool)) pools[itemPrefabName] = pool = new List<LoopGridViewItem>();
            LoopGridViewItem item;
            if (pool.Count > 0)
            {
                item = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
            }
            else
            {
                var prefab = Find(transform, itemPrefabName);
                if (prefab == null)
                {
                    Debug.LogError("LoopGridView: no item prefab " + itemPrefabName);
                    return null;
                }
                prefab.gameObject.SetActive(false);
                var go = Instantiate(prefab.gameObject, prefab.parent);
                item = go.GetComponent<LoopGridViewItem>();
                if (item == null) item = go.AddComponent<LoopGridViewItem>();
                item.ItemPrefabName = itemPrefabName;
            }
            item.gameObject.SetActive(true);
            return item;
        }

        public void MovePanelToItemByIndex(int itemIndex) { } // no layout: nothing to scroll

        static Transform Find(Transform t, string name)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                var c = t.GetChild(i);
                if (c.gameObject.name == name) return c;
                c = Find(c, name);
                if (c != null) return c;
            }
            return null;
        }
    }
}
