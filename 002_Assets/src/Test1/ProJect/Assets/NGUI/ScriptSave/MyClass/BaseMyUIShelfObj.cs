/*
 * Base shelf container that holds one placed child object. NewShelf reuses the static UnFullShelf
 * when it is set. Otherwise it instantiates a prefab, sets its order, runs ShelfMood(null) and
 * hides it. PutItIn parents a child, records it in Thing and passes non-null data to ShelfMood.
 * ClearShelf removes and destroys that child.
 */
using UnityEngine;

public class BaseMyUIShelfObj : UIListItemContainer
{
    public int Group;


    protected GameObject Thing;
    protected int ShelfOrder = 0;

    public static BaseMyUIShelfObj UnFullShelf = null;

    protected bool ison;

    public static BaseMyUIShelfObj NewShelf(MyPrefabObj obj, int _ShelfOrder)
    {
        BaseMyUIShelfObj shelf;
        // A reused shelf keeps its own order and visibility; _ShelfOrder is ignored.
        if (UnFullShelf != null)
        {
            shelf = UnFullShelf;
        }
        else
        {

            shelf = obj.InstantiatePrefab().GetComponent<BaseMyUIShelfObj>();
           
            shelf.ShelfOrder = _ShelfOrder;

            shelf.ShelfMood(null);
            shelf.IsON = false;
        }
        return shelf;
    }
    
    /// <summary>
    /// Setting IsON stores the flag and enables or disables this GameObject through HelperTool.
    /// </summary>
    public bool IsON
    {
        get { return ison; }
        set {
            ison = value;
            HelperTool.EnableGameObj(gameObject, value);
        }
    }

    public virtual GameObject PutItIn(MyPrefabObj obj, object data = null)
    {
        GameObject thing = obj.AddToParent(gameObject);

        PutObjIn(thing, data);

        return thing;
    }

    public virtual GameObject PutItIn(GameObject obj, object data = null)
    {
        //* 功能 调整UI子物体的位置  //
        if (obj != null)
        {
            obj.transform.parent = transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);

            PutObjIn(obj, data);
        }
        return obj;
    }

    private void PutObjIn(GameObject thing,object data = null)
    {
        // Only the latest child is kept, so ClearShelf removes just that one.
        Thing = thing;
        //* 功能 载入UI部件  //
        if (data != null)
        {
            ShelfMood(data);
        }
    }

    public virtual void ShelfMood(object data = null){}
    
    public virtual void ChangeMood(object data = null) { }

    public virtual void ClearShelf()
    {
        if (Thing != null)
        {
            RemoveChild(Thing);
            
            Destroy(Thing);
        }

    }
}
