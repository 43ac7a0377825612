/*
 * Shows data of type T. SetRefresh stores the data and displays it at once when the object is
 * active; otherwise OnEnable displays it on the next enable. OnRefresh clears the flag, so the
 * same data is shown once.
 */
using UnityEngine;


public class MyShowDataContent<T>: UIBaseShowObj<T>, IDataContent, IDataContent<T> {
    public T ShowData;
    protected bool isNeedRefresh;
    public virtual void SetRefresh(T t)
    {
        ShowData = t;
        isNeedRefresh = true;
        if (gameObject.active)
        {
            OnRefresh();
        }
    }

    public virtual void OnRefresh()
    {
        isNeedRefresh = false;
        ShowInfo(ShowData);
    }
    protected virtual void OnEnable()
    {
        if (isNeedRefresh)
        {
            OnRefresh();
        }
    }
}
