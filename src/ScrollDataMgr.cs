using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Data source of a GridViewScrollScript: the items it shows, by index.
/// </summary>
public class ScrollDataMgr : MonoBehaviour
{
    public List<ItemBase> DataList = new List<ItemBase>();

    public int TotalItemCount => DataList.Count;

    // null past the end: no cell is made for it.
    public ItemBase GetItemDataByIndex(int index)
    {
        return index >= 0 && index < DataList.Count ? DataList[index] : null;
    }
}
