/*
 * Page cache for paged request results. ReqDataDic maps a page number to that page's item list,
 * and ProcessData is a virtual hook whose base version only records the page. The indexer returns
 * null for a page not yet stored, so AddAt and RomoveAt do nothing on such pages. TotolPage counts
 * stored pages, not the highest page number: pages 0 and 5 give 2. GetTotalCount sums the items on
 * all stored pages.
 */
using System;
using System.Collections.Generic;

public class RequestDataHelper<T>
{
    protected Dictionary<int, List<T>> ReqDataDic = new Dictionary<int, List<T>>();

    public int Pagecapability = 30;
    public int Page;
    //已经完成
    public bool Isover;
    //是否有新物品
    public bool HasNewArrival = true;
    //索引
    public bool Index;

    public virtual void ProcessData(object data, int page)
    {
        this.Page = page;
    }

    public List<T> this[int index]
    {
        get
        {
            if (ReqDataDic.ContainsKey(index))
            {
                return ReqDataDic[index];
            }
            return null;
        }
    }

    public int TotolPage
    {
        get { return ReqDataDic.Values.Count; }
    }

    public int GetTotalCount()
    {
        int totalcount = 0;

        foreach (List<T> li in ReqDataDic.Values)
        {
            totalcount += li.Count;
        }

        return totalcount;
    }

    public void AddAt(int page, int index, T data)
    {
        if ((this[page] != null))
            this[page].Insert(index, data);
    }

    public void RomoveAt(int page, int index)
    {
        Debuger.Log("....... " + index);

        if ((this[page] != null))
            this[page].RemoveAt(index);
    }
}
