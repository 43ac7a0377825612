/*
 * Generic list data item that records its index and its owning shelf; UpdateKey returns an empty
 * string unless a subclass overrides it.
 */
using UnityEngine;


public class BaseMyListDateItem<T>: MyShowDataContent<T>
{

    public int index;

    public BaseMyUIShelfObj BelongShelf;
    
    public virtual string UpdateKey
    {
        get { return string.Empty; }
    }
}
