/*
 * Binds a LoopGridView to a ScrollDataMgr: InitGridScrollView must run first, passing the item
 * count and OnGetItemByRowColumn, which the grid then calls per cell to fill it from the data;
 * JumpToItemPos later scrolls to an index.
 */
using UnityEngine;

using UnityEngine.UI;


namespace SuperScrollView
{
	public class GridViewScrollScript : MonoBehaviour
	{
		public LoopGridView mLoopGridView;
		public ScrollDataMgr dataSourceMgr = null;

		public void InitGridScrollView()
		{
			mLoopGridView.InitGridView(dataSourceMgr.TotalItemCount, OnGetItemByRowColumn);
		}

		LoopGridViewItem OnGetItemByRowColumn(LoopGridView gridView, int itemIndex, int row, int column)
		{
			ItemBase itemData = dataSourceMgr.GetItemDataByIndex(itemIndex);
			// No data at this index yields no cell.
			if(itemData == null)
			{
				return null;
			}
			// create a new item.
			LoopGridViewItem item = gridView.NewListViewItem("ItemPrefab0");
			UIElement itemScript = item.GetComponent<UIElement>();
			if (item.IsInitHandlerCalled == false)
			{
				item.IsInitHandlerCalled = true;
				
			}

			//set item data here
			itemScript.SetItemData(itemData, itemIndex, row, column);

			return item;
		}

		/// <summary>
		/// With no argument, scrolls to index 0.
		/// </summary>
		public void JumpToItemPos(int itemIndex = 0)
		{
			mLoopGridView.MovePanelToItemByIndex(itemIndex);
		}
	}
}
