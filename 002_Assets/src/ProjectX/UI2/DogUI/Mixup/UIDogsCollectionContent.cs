/*
 * Defines a shelf list type for collection items and a shelf that puts each added prefab into the
 * next of its `Posi` slots, marking itself as the static `UnFullShelf` until all slots are used.
 */
using protocol;
using UnityEngine;


public class CollectDogShlefList : BaseMyShelfList<UIDogsCollectionItem, DogConllectInfo>
{
    
}

public class DogsCollectionShelf : BaseMyUIShelfObj
{
    public GameObject[] Posi = new GameObject[0];
    private int fullcount = 0;

    public override GameObject PutItIn( MyPrefabObj obj, object data = null)
    {
        GameObject go = obj.AddToParent(Posi[fullcount].gameObject);
        UnFullShelf = this;
        fullcount++;
        // For example, with three positions, the third placement clears `UnFullShelf`, so this
        // shelf stops being offered.
        if (fullcount >= Posi.Length)
        {
            UnFullShelf = null;
        }
        return go;
    }
}


public class BaseSeveralObjShelf : BaseMyUIShelfObj
{

}
