/*
 * Builds display records for one dog's actions by joining the motion config with the dog's own
 * motion list. GetDogActionList makes one record per configured motion. For each motion it looks
 * up the dog's entry, or a fresh default entry when the dog has none. It then fills level, skill
 * percent and learned flag. Learned motions also get level details and a score. A motion counts as
 * learned only when its level is above zero. Skill percent is experience measured against the
 * limit for the next level.
 */
using protocol;
using System.Collections.Generic;

public class DogsActionInfo
{
	public static string ActionPrefabPath = "New Prefab/dogsaction/";

	public string ActionIcon;

	public string ActionName;

	public int SkillPercentNum;

	public int DogsAttack;

	public int PreMotionID;

	public short MotionID;

	public bool HasLearn;

	public byte Level;

	public MotionLevelDetailInfo LevelInfo;

	public static int GetSkillPercent(int SkillExp, byte lev, short motionid)
	{
		// The limit is taken for the level after the current one: with lev 2 the level-3 limit is
		// used. A limit of zero or less gives 0.
		int rate = PtDogMotionLevelInfoConfig.GetSkillLevLimited(motionid, lev + 1);
		Debuger.Log(" MaxSkillLevLimited " + rate + "  Lev " + lev);
		if (rate > 0)
		{
			if (SkillExp >= rate)
			{
				return 100;
			}
			// Float division, then truncation: SkillExp 119 with rate 120 gives 99.17, returned as
			// 99. SkillExp at or above the rate was already capped to 100.
			return (int)((float)SkillExp / (float)rate * 100f);
		}
		return 0;
	}

	public static string GetSkillPercentText(int SkillPercent, byte lev)
	{
		// Any level at or above DogMotionLevelLimited shows "MAX", whatever the percent.
		if (lev < DogsGameDefines.DogMotionLevelLimited)
		{
			return SkillPercent + "%";
		}
		return "MAX";
	}

	private static bool IsManturityFull(int m, int max_m)
	{
		return DogsShowInfo.IsPercentValueFull(DogsShowInfo.GetDogMaturityPercent(m, max_m));
	}

	public static List<DogsActionInfo> GetDogActionList(PtCntUserDogMotionList dogactionlist)
	{
		List<DogsActionInfo> list = new List<DogsActionInfo>();
		// Motion ids are read as keys 1 through Count of motionInfoDict, so every key in that
		// range must be present.
		for (int i = 1; i <= PtDogMotionInfoConfig.motionInfoDict.Count; i++)
		{
			DogsActionInfo dogsActionInfo = new DogsActionInfo();
			dogsActionInfo.ActionIcon = DogsActionInfo.ActionPrefabPath + PtDogMotionInfoConfig.motionInfoDict[i].Name;
			dogsActionInfo.ActionName = PtDogMotionInfoConfig.motionInfoDict[i].Describe;
			dogsActionInfo.PreMotionID = PtDogMotionInfoConfig.motionInfoDict[i].PreMotionID;
			dogsActionInfo.MotionID = (short)PtDogMotionInfoConfig.motionInfoDict[i].ID;
			// A motion the dog lacks gets a newly constructed entry, so its Level and SkillExp are
			// that object's defaults.
			PtCntUserDogMotionInfo oneDogsMotionInfo = DogsActionInfo.GetOneDogsMotionInfo(dogsActionInfo.MotionID, dogactionlist);
			dogsActionInfo.Level = oneDogsMotionInfo.Level;
			dogsActionInfo.SkillPercentNum = DogsActionInfo.GetSkillPercent(oneDogsMotionInfo.SkillExp, dogsActionInfo.Level, dogsActionInfo.MotionID);
			dogsActionInfo.HasLearn = DogsActionInfo.CheckIsActionLearn(dogsActionInfo.MotionID, dogactionlist);
			if (dogsActionInfo.HasLearn)
			{
				dogsActionInfo.LevelInfo = PtDogMotionLevelInfoConfig.GetMotionLevelInfo(dogsActionInfo.MotionID, dogsActionInfo.Level);
				dogsActionInfo.DogsAttack = PtDogMotionLevelInfoConfig.GetScore(dogsActionInfo.MotionID, dogsActionInfo.Level);
			}
			list.Add(dogsActionInfo);
		}
		return list;
	}

	/// <summary>
	/// Linear search; the first entry with a matching MotionID wins.
	/// </summary>
	public static PtCntUserDogMotionInfo GetOneDogsMotionInfo(int id, PtCntUserDogMotionList dogactionlist)
	{
		foreach (PtCntUserDogMotionInfo current in dogactionlist)
		{
			if (id == current.MotionID)
			{
				return current;
			}
		}
		return new PtCntUserDogMotionInfo();
	}

	public static int GetDogsMotionNum(PtCntUserDogMotionList dogactionlis)
	{
		int num = 0;
		foreach (PtCntUserDogMotionInfo current in dogactionlis)
		{
			// Uses the same level-above-zero rule as CheckIsActionLearn.
			if (current.Level > 0)
			{
				num++;
			}
		}
		return num;
	}

	public static bool CheckIsActionLearn(int id, PtCntUserDogMotionList dogactionlist)
	{
		return DogsActionInfo.GetOneDogsMotionInfo(id, dogactionlist).Level > 0;
	}
}
