using UnityEngine;

// 商品有使用时间限制的规则
public class UseTimeLimit 
{
    public int year; //年
	public int month; //月
	public int day; //日
	public int hour; //小时
	public int minute; //分钟
	public int second; //秒
}
