// Stand-in for EZ GUI: UIScrollList. It holds its items in order, parented under the list; a selected item
// (tapped) becomes SelectedItem and methodToInvokeOnSelect is called on scriptWithMethodToInvoke.
// The scroll position is kept (0..1); scrolling to an item calls the item-snapped delegates. Drawing is the engine's.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour, IUIObject
{
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvokeOnSelect = "";
	public Vector2 viewableArea;
	public bool touchScroll = true;
	public object data;

	protected List<IUIListObject> items = new List<IUIListObject>();
	protected IUIListObject selectedItem;
	protected float scrollPos;
	protected ItemSnappedDelegate itemSnappedDel;

	GameObject IUIObject.gameObject { get { return gameObject; } }
	Transform IUIObject.transform { get { return transform; } }
	string IUIObject.name { get { return name; } }

	public object Data
	{
		get { return data; }
		set { data = value; }
	}

	public int Count
	{
		get { return items.Count; }
	}

	public IUIListObject SelectedItem
	{
		get { return selectedItem; }
	}

	public float ScrollPosition
	{
		get { return scrollPos; }
		set { ScrollListTo(value); }
	}

	// Makes a copy of the prefab, puts it under the list and adds it at the end.
	public IUIListObject CreateItem(GameObject prefab)
	{
		if (prefab == null)
			return null;
		GameObject go = (GameObject)Instantiate(prefab);
		IUIListObject item = ListObjectOf(go);
		if (item == null)
		{
			Debug.LogError("EZ GUI: prefab " + prefab.name + " holds no list item");
			Destroy(go);
			return null;
		}
		AddItem(item);
		return item;
	}

	public void AddItem(GameObject itemGO)
	{
		IUIListObject item = ListObjectOf(itemGO);
		if (item == null)
		{
			Debug.LogError("EZ GUI: " + (itemGO == null ? "null" : itemGO.name) + " is no list item");
			return;
		}
		AddItem(item);
	}

	public void AddItem(IUIListObject item)
	{
		InsertItem(item, items.Count);
	}

	public void InsertItem(IUIListObject item, int position)
	{
		if (item == null)
			return;
		if (position < 0)
			position = 0;
		if (position > items.Count)
			position = items.Count;
		// Items are not laid out here: EZ GUI places each item along the list within viewableArea,
		// while this stub only changes the order and the parent.
		items.Insert(position, item);
		item.transform.parent = transform;
		IEZListMember member = item as IEZListMember;
		if (member != null)
			member.List = this;
	}

	public IUIListObject GetItem(int index)
	{
		return items[index];
	}

	public int IndexOf(IUIListObject item)
	{
		return items.IndexOf(item);
	}

	public void RemoveItem(int index, bool destroy)
	{
		IUIListObject item = items[index];
		items.RemoveAt(index);
		Detach(item, destroy);
	}

	public void RemoveItem(IUIListObject item, bool destroy)
	{
		int index = items.IndexOf(item);
		if (index >= 0)
			RemoveItem(index, destroy);
	}

	public void ClearList(bool destroy)
	{
		IUIListObject[] old = items.ToArray();
		items.Clear();
		foreach (IUIListObject item in old)
			Detach(item, destroy);
	}

	public void ScrollListTo(float pos)
	{
		scrollPos = pos < 0f ? 0f : (pos > 1f ? 1f : pos);
	}

	public void ScrollToItem(int index, float scrollTime)
	{
		if (index < 0 || index >= items.Count)
			return;
		// The scrollTime argument is ignored: EZ GUI scrolls over that time, but this stub jumps
		// at once and calls the snapped delegates at once. For example, index 2 of 5 items gives 2
		// / 4 = 0.5, and a single item gives 0.
		ScrollListTo(items.Count > 1 ? (float)index / (items.Count - 1) : 0f);
		if (itemSnappedDel != null)
			itemSnappedDel(items[index]);
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del)
	{
		itemSnappedDel += del;
	}

	// The list's camera settings: nothing to do without rendering.
	public void UpdateCamera()
	{
	}

	// An item of the list was tapped.
	internal void DidSelect(IUIListObject item)
	{
		selectedItem = item;
		EZInvoke.Call(scriptWithMethodToInvoke, methodToInvokeOnSelect, this, 0f);
	}

	void Detach(IUIListObject item, bool destroy)
	{
		if (selectedItem == item)
			selectedItem = null;
		IEZListMember member = item as IEZListMember;
		if (member != null)
			member.List = null;
		if (item == null || item.gameObject == null)
			return;
		if (destroy)
			Destroy(item.gameObject);
		else
			item.transform.parent = null;
	}

	static IUIListObject ListObjectOf(GameObject go)
	{
		if (go == null)
			return null;
		UIListItemContainer container = go.GetComponent<UIListItemContainer>();
		if (container != null)
			return container;
		UIListItem listItem = go.GetComponent<UIListItem>();
		if (listItem != null)
			return listItem;
		return null;
	}
}
