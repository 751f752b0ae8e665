/*
 * Fills a pool of prefab instances under a root from a data list and reuses it across updates.
 * UpdateListItem grows the pool on demand and hands each active item its data and index through
 * UIElement.SetItemData. It then hides the leftover items. AsyncUpdateListItem fills items one per
 * short wait and must be run as a coroutine. Hide deactivates items without destroying them, so
 * the next update reuses them.
 */
using System.Collections;
using System.Collections.Generic;
using Logic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 列表对象
/// </summary>
public class XHList : MonoBehaviour
{
    // 滚动列表
    public ScrollRect mScrollRect;

    // 预制Item
    public GameObject GoPrefabItem;

    // 列表根节点
    public Transform TranListRoot;

    // 没有数据提示
    public GameObject GoNoData;

    // 缓存预置对象
    public List<GameObject> mListItem = new List<GameObject>();

    //数据设置
    public void UpdateListItem<T>(List<T> dataList) where T : ItemBase
    {
        if (GoNoData != null)
        {
            // The no-data hint is optional and is shown only when the list is empty.
            GoNoData.SetActive(dataList.Count <= 0);
        }

        for (int i = 0; i < dataList.Count; i++)
        {
            // The pool grows one item at a time. With 5 pooled items and 7 entries, indexes 5 and
            // 6 each instantiate a new item before use.
            if (i >= mListItem.Count)
            {
                // 没有预置添加一个
                DelAddItem();
            }
            mListItem[i].gameObject.SetActive(true);
            if (i > dataList.Count)
            {
                // 隐藏
                mListItem[i].gameObject.SetActive(false);
            }
            else
            {
                // 设置数据
                mListItem[i].GetComponent<UIElement>().SetItemData(dataList[i], i);
            }
        }

        // 隐藏多余的item
        for (int i = dataList.Count; i < mListItem.Count; i++)
        {
            // With 5 pooled items and 3 entries, items 3 and 4 are hidden but kept for later.
            mListItem[i].gameObject.SetActive(false);
        }
    }

    public IEnumerator AsyncUpdateListItem<T>(List<T> dataList) where T : ItemBase
    {
        // The index advances only after an item is filled, so each wait handles exactly one entry.
        int i = 0;
        while (i < dataList.Count)
        {
            yield return new WaitForSeconds(0.01f);
            if (i >= mListItem.Count)
            {
                // 没有预置添加一个
                DelAddItem();
            }
            mListItem[i].gameObject.SetActive(true);
            if (i > dataList.Count)
            {
                // 隐藏
                mListItem[i].gameObject.SetActive(false);
            }
            else
            {
                // 设置数据
                mListItem[i].GetComponent<UIElement>().SetItemData(dataList[i], i);
                ++i;
            }
        }
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        for (int i = 0; i < mListItem.Count; i++)
        {
            mListItem[i].gameObject.SetActive(false);
        }
    }

    // 动态创建预置
    private void DelAddItem()
    {
        // The item goes to the end of mListItem, so its position there matches the data index it
        // will show.
        GameObject goItem = GameObject.Instantiate(GoPrefabItem);
        // Passing false keeps the prefab's local position, rotation and scale under the new parent
        // instead of preserving its world placement.
        goItem.transform.SetParent(TranListRoot, false);
        mListItem.Add(goItem);
    }
}
