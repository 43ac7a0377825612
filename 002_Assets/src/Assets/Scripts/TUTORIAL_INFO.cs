using UnityEngine;
using protocol;

public class TUTORIAL_INFO {
	public 	int 	TaskID ;				//任务ID
	public 	byte 	TaskStep ;				//任务分解步骤值 0：主任务，>0：分解步骤值
	public  int     Scene;
	public  int 	PrimaryIF ;				//一级界面
	public 	int 	SecondaryIF ;			//二级界面
	public  Vector3 TargetPosi = Vector3.zero;			//目标位置
	public  Vector3 TargetEalur = Vector3.zero;			//目标欧拉角
	public  byte    LoaderType ;			//引导词显示类型
	public  string 	LoaderWord ;			//引导词
	public  Vector3 LoaderWordPosi = Vector3.zero;		//引导词位置

	public  int CheckAttribute ;			//需要检查的属性
	public  int CheckPercent;				//需要到达的属性限制
}
