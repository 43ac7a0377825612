/*
 * Setting StarNum shows the first StarNum entries of Stars and hides the rest; for example, 3 with
 * five stars shows indices 0 to 2.
 */
using UnityEngine;

/// <summary>
/// 狗狗品质星级: StarNum 颗星亮, 其余隐藏
/// </summary>
public class UIDogsStar : MonoBehaviour
{
    public GameObject[] Stars = new GameObject[0];

    private int starnum;
    public int StarNum
    {
        get { return starnum; }
        set
        {
            starnum = value;
            for (int i = 0; i < Stars.Length; i++)
            {
                HelperTool.EnableGameObj(Stars[i], i < value);
            }
        }
    }
}
