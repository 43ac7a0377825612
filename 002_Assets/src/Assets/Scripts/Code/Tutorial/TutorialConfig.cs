using System.Collections.Generic;

/// <summary>
/// 教程配置表: 任务ID -> 教程步骤
/// </summary>
public class TutorialConfig
{
	private static Dictionary<int, List<TUTORIAL_INFO>> TutorialDict = new Dictionary<int, List<TUTORIAL_INFO>>();

	public static bool Tutorial_IsExistDictInfo(int taskid)
	{
		return TutorialDict.ContainsKey(taskid);
	}

	public static List<TUTORIAL_INFO> Tutorial_GetDictInfo(int taskid)
	{
		List<TUTORIAL_INFO> info;
		TutorialDict.TryGetValue(taskid, out info);
		return info;
	}
}
