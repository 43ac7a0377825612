/*
 * Holds paging state for a chat broadcast exchange reply. The constructor starts it with an apply
 * count of -1, page 0, no data-over or previous-page flag and an empty extra-info list.
 */
using UnityEngine;
using System.Collections;
using protocol;

/// <summary>
/// Back chat broadcast exchange page info.
/// </summary>
public class BackUpChatBroadExchangePageInfo : BackInfo
{
    public BackUpChatBroadExchangePageInfo()
    {
        BackID = 0;
        isneedprevpage = false;
        photo_apply_num = -1;
        cur_show_page = 0;
        min_index_curshow = 0;
        _processflag = 0;
        isdata_over = false;
        // Ten slots are allocated up front, so any index of 10 or more throws.
        min_index_curpage = new long[10];
        ExtraInfoList = new ArrayList();
    }
    public int photo_apply_num;
    public long[] min_index_curpage;
    public long min_index_curshow;
    public byte cur_show_page;
    public int _processflag;
    public bool isdata_over;
    public bool isneedprevpage;
    public ArrayList ExtraInfoList;
}
