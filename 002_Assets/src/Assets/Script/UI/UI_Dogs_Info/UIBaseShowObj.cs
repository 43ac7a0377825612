/*
 * Base for UI widgets that show a value of type T. Subclasses override ShowInfo and Clear, and use
 * the ShowString helpers to fill ShowTexts in order. Nothing is written while the GameObject is
 * inactive.
 */
using UnityEngine;


public class UIBaseShowObj<T> : MPackMonoBehaviour, IShowUI<T>
{
//	在绑定对象时将Sprite Text放在数组前面几个数据中
	public SpriteText[] ShowTexts = new SpriteText[0];
	
	public virtual void ShowInfo(T info)
	{
	}
	
	public virtual void Clear()
	{
	}

	protected virtual void ShowString(string str)
	{
		if (!this.gameObject.active)
		{
			return;
		}
		bool flag = this.ShowTexts.Length > 0;
		if (flag)
		{
			this.ShowTexts[0].Text = str;
		}
	}

	protected virtual void ShowString(string[] str)
	{
		if (!this.gameObject.active)
		{
			return;
		}
		// Only the first min(ShowTexts.Length, str.Length) labels are written, and any labels past
		// that keep their old text.
		for (int i = 0; i < this.ShowTexts.Length; i++)
		{
			bool flag = i < str.Length;
			if (flag)
			{
				this.ShowTexts[i].Text = str[i];
			}
		}
	}
}
