using UnityEngine;
using protocol;

public class TURNPLATE_INFO
{
	public int		GroupID;	//组ID
	public int		ID;		//物品ID
	public int      DrawItemID; //转盘物品的ID
	public string   DrawItemName; //转盘物品名字
	public int 		GiveNum;	//领取物品的数量
}
