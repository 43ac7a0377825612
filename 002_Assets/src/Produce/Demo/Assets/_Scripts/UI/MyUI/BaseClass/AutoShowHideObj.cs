/*
 * Shows the object and hides it again after StayTime seconds unless Hide runs first. Each Show
 * restarts the timer, and Hide stops it and deactivates the game object directly.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 自动显示隐藏脚本
/// </summary>
public class AutoShowHideObj : MyBaseUIShowHideObj
{
	/// <summary>
	/// 显示停留时间
	/// </summary>
	public float StayTime = 0f;
	public bool IsShow = false;
	public override void Show (object mood)
	{
		IsShow = true;
		base.Show (mood);
		StopCoroutine ("AutoHideInTime");
		StartCoroutine ("AutoHideInTime");
	}

	public override void Hide (object mood)
	{
		StopCoroutine ("AutoHideInTime");
		IsShow = false;
		HelperTool.EnableGameObj (gameObject, false);
	}

	protected IEnumerator AutoHideInTime()
	{
		yield return new WaitForSeconds (StayTime);
		// Hides only if IsShow is still set after the wait.
		if (IsShow) {
			Hide (null);
		}
	}
}
