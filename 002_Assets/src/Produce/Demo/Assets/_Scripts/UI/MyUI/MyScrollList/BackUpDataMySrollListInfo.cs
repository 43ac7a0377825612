/*
 * Snapshot that MyScrollList fills in BackUpData and restores in RevertToBack: the scroll
 * position, the refresh settings and the detached list items.
 */
using System.Collections;

//用于uiscrollerlist中的record info


public class BackUpDataMySrollListInfo:BackInfo
{
    /// <summary>
    /// 记录scrollpos的位置
    /// </summary>
    public float Scroller_Pos = 0f;
    public bool IsNeedText = false;
    public bool IsRefreshMood = false;
    public int OnlyUpdateUporDown = -1;
    public ArrayList MoverList = new ArrayList ();

}
