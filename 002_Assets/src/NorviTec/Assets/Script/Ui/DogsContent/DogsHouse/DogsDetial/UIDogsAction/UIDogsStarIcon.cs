/*
 * Setting StarNum enables each StarIcons entry whose index is below the value and disables the
 * others, so a value of 0 or less hides them all.
 */
using UnityEngine;

/// <summary>
/// 动作/技能等级星图标: StarNum 颗星亮, 其余隐藏
/// </summary>
public class UIDogsStarIcon : MonoBehaviour
{
    public GameObject[] StarIcons = new GameObject[0];

    private int starnum;
    public int StarNum
    {
        get { return starnum; }
        set
        {
            starnum = value;
            for (int i = 0; i < StarIcons.Length; i++)
            {
                HelperTool.EnableGameObj(StarIcons[i], i < value);
            }
        }
    }
}
