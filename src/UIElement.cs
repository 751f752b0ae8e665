using UnityEngine;

/// <summary>
/// Base of a list or grid item (XHList, GridViewScrollScript): items override SetItemData to show their row.
/// </summary>
public class UIElement : MonoBehaviour
{
    protected ItemBase itemData;
    protected int index;

    public virtual void SetItemData(ItemBase data, int index, int row = 0, int column = 0)
    {
        itemData = data;
        this.index = index;
    }
}
