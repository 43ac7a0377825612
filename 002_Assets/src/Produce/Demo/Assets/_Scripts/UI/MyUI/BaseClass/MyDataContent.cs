/*
 * UI content that holds data of type T. SetRefresh stores the data and flags a refresh, calling
 * OnRefresh at once only while IsON is true; otherwise the data waits with isNeedRefresh set.
 */
using UnityEngine;
/// <summary>
/// 可以带参数显示的UI类
/// 主要用于model的显示
/// </summary>
/// <typeparam name="T"></typeparam>
public class MyDataContent<T> : BaseUIContent, IDataContent,IDataContent<T>
{
    protected T ShowData;
    protected bool isNeedRefresh = false;
    public virtual void SetRefresh(T t)
    {
        ShowData = t;
        isNeedRefresh = true;

        if (IsON)
        {
            OnRefresh();
        }
    }

    public virtual void OnRefresh()
    {
        if (!isNeedRefresh)
            isNeedRefresh = false;
    }

    public override void Show(object mood)
    {
        base.Show(mood);
    }
}
