/*
 * One remembered login; GameData always sets MainKey equal to Account.
 */
using System;

public partial class GameData
{
	/// <summary>
	/// 本地记住的一个登录帐号(登录界面的帐号列表)
	/// </summary>
	public class CtAccounINFO
	{
		public string MainKey = string.Empty;
		public string Account = string.Empty;
		public string PassWord = string.Empty;
	}
}
