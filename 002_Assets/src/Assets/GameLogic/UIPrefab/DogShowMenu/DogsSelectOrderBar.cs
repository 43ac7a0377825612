/*
 * Creates a bar of up to three order buttons from a prefab and hides the buttons beyond the
 * requested count. Each button handler sends its fixed order number (1, 2 or 3) to
 * UIPlayerOwnerContent and then calls Clear.
 */
using UnityEngine;

/// <summary>
/// 多个狗狗时的任务选择.
/// </summary>
public class DogsSelectOrderBar : AutoHangCube
{
	public SpriteText OrederNoteText;
	public UIButton[] OrderBtn=new UIButton[3];
	
	public void SetShow(int cubenum)
	{
		Debuger.Log("...changedogordernote..."+DogsGameDefines.ChangeDogOrderNote);
		OrederNoteText.Text=DogsGameDefines.ChangeDogOrderNote;
		for(int i=0;i<OrderBtn.Length;i++)
		{
			// A button is hidden when its 1-based position exceeds cubenum. For example, cubenum 2
			// hides only index 2, and cubenum 0 hides all three. Nothing here shows a button
			// again.
			if(i+1>cubenum)
				OrderBtn[i].Hide(true);
		}
	}
	
	public static DogsSelectOrderBar NewCube(int cubenum)
	{
		DogsSelectOrderBar cube= HelperTool
				.NewGameObject("New Prefab/UIPlayerDogsDetail/DogsSelectOrderBar")
					.GetComponent<DogsSelectOrderBar>();
		cube.SetShow(cubenum);
		return cube;
	}
	
	public void ClickSlectOrder_1(UIButton btn)
	{
		Debuger.Log("ClickSlectOrder_1");
		UIPlayerOwnerContent.instance.SelectOrder(1);
		Clear();
	}
	
	public void ClickSlectOrder_2(UIButton btn)
	{
		Debuger.Log("ClickSlectOrder_2");
		UIPlayerOwnerContent.instance.SelectOrder(2);
		Clear();
	}
	
	public void ClickSlectOrder_3(UIButton btn)
	{
		Debuger.Log("ClickSlectOrder_3");
		UIPlayerOwnerContent.instance.SelectOrder(3);
		Clear();
	}
}
