/*
 * Shows a string passed to Show in NoteText and adds the text's parent list item to the optional
 * scroll list. Hide clears that list before hiding.
 */
using UnityEngine;

public class UINoteTextContent : BaseUIContent {
	public SpriteText NoteText;
	public UIScrollList ScrollerList;
	private	string note = " ";
	protected override void  Awake ()
	{
		base.Awake ();

	}

	public override void Show (object mood)
	{
		if (mood != null) {
			note = (string)mood;
			NoteText.Text = note;
			HelperTool.EnableGameObjWithChild(NoteText.gameObject, true);
			if(ScrollerList!=null){
				ScrollerList.AddItem(NoteText.transform.parent.GetComponent<UIListItemContainer > ());
			}
		}
		base.Show (mood);
	}
	public override void Hide (object mood)
	{
		if(ScrollerList!=null){
		ScrollerList.ClearList (false);
	}
	base.Hide (mood);
	}
}
