/*
 * Holds per-animation settings and drives optional expression clips. ExpressionAnimInfo reads a
 * clip name and frame range from an expression element and picks a random trigger frame on Start.
 * Each Update call counts one frame and cross-fades the clip once on layer 7 when the trigger
 * frame is reached.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class AnimInfo
{
		public string Name;
		public int LoopTime;
		public bool Trail;
		//是否位移
		public bool Displace;
		//是否保持位移
		public bool FDisplace;
		//是否没有状态，动画只是播放一遍
		public bool IsOnlyPlay = false;
		public List<ExpressionAnimInfo> expressionAnims;
}
public class ExpressionAnimInfo
{
	public string ExpressionName;
	public int ExpressionTime;
	public int StartFrame;
	public int EndFrame;
	private int mCurrentFrame;
	private int mRandomFrame;
	public void LoadXml(XmlElement element)
	{
		if(element.Name == "expression")
		{
			ExpressionName = element.GetAttribute("name");
			ExpressionTime = int.Parse(element.GetAttribute("looptime"));
			StartFrame = int.Parse(element.GetAttribute("start"));
			EndFrame = int.Parse(element.GetAttribute("end"));
		}
	}
	public void Start(GameObject owner)
	{
		mCurrentFrame = 0;
		// Integer Random.Range excludes its upper bound, so start 10 and end 20 give a trigger
		// frame from 10 to 19; equal bounds give StartFrame.
		mRandomFrame = Random.Range(StartFrame,EndFrame);
	}
	public void Update(GameObject owner)
	{
		// The counter is never reset here, so after the trigger frame the clip restarts whenever
		// it is not playing.
		if(mCurrentFrame >= mRandomFrame && !owner.animation.IsPlaying(ExpressionName))
		{
			owner.animation[ExpressionName].layer = 7;
			owner.animation[ExpressionName].wrapMode = WrapMode.Once;
			owner.animation.CrossFade(ExpressionName, 0.1f);
		}
		mCurrentFrame ++;
	}
	public void Play(GameObject owner)
	{
		owner.animation[ExpressionName].layer = 7;
		owner.animation[ExpressionName].wrapMode = WrapMode.Once;
		owner.animation.CrossFade(ExpressionName, 0.1f);
	}
	public void End(GameObject owner)
	{
		
	}
}
