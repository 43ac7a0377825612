using System.Collections;
using UnityEngine;
public class SolrotorLogger : MonoBehaviour {

	private bool LogInfo_Save = false;
	void Start()
	{
		Application.RegisterLogCallback(new Application.LogCallback(HandleLog));
	}

	void HandleLog(string logString, string stackTrace, LogType type)
	{
		if(type == LogType.Error || type == LogType.Exception){
			string _Userid = null;
			string _MacCode = null;
			
			if(GameData.instance != null)
			{
				_Userid = GameData.instance.RoleSelfInfo.UserID.ToString();
			}
			
			if(DogsGameDefines.CurMac_Code != null)
			{
				_MacCode = DogsGameDefines.CurMac_Code;
			}
			
			//保存日志信息
			string temp = "版本号：1.5.2" + "\r\n" +
				"当前系统时间：" + System.DateTime.Now.ToString() + "\r\n" +
					"系统内存：" + SystemInfo.systemMemorySize.ToString() + "\r\n" +
					"机器型号:" + SystemInfo.deviceModel + "\r\n" +
					"操作系统：" + SystemInfo.operatingSystem + "\r\n" +
					"玩家ID：" + _Userid + "\r\n" +
					"机器码：" + _MacCode + "\r\n" +
					"错误信息：" + logString + "\r\n" +
					"堆栈信息：" + stackTrace;
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				if(LogInfo_Save == true){
					return;
				}
				StartCoroutine(GetLogINFO(temp));
			}
		}
	}
	
	IEnumerator GetLogINFO(string LogInfo)
	{
		string GAME_LOGINFO = string.Format ("http://{0}/GameUserAbout/ClientLogUp.aspx", DogsGameDefines.LAST_GAME_NETWORK_IP);
		LogInfo_Save = true;
		
		WWWForm RequestForm = new WWWForm ();
		RequestForm.AddField ("GameSvr", "DogCartoon");
		RequestForm.AddField ("ClientLog", WWW.EscapeURL (LogInfo));
		
		WWW request = new WWW (GAME_LOGINFO, RequestForm);
		yield return request;
		if (request.error == null && request.text != null && request.text.Length > 0) {
			#if UNITY_ANDROID || UNITY_IPHONE
			//接收返回结果
			if(request.text == "1"){
				
			}
			#endif
		}
	}
}
