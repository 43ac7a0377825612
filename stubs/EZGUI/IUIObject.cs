// Stand-in for EZ GUI: the interfaces every control answers to (IEZDragDrop, IUIObject, IUIListObject).
using UnityEngine;

public interface IEZDragDrop
{
	object Data { get; set; }
}

public interface IUIObject : IEZDragDrop
{
	GameObject gameObject { get; }
	Transform transform { get; }
	string name { get; }
}

public interface IUIListObject : IUIObject
{
	string Text { get; set; }
}

// Stand-in only: what a scroll list keeps on the items it holds.
interface IEZListMember
{
	UIScrollList List { get; set; }
}
