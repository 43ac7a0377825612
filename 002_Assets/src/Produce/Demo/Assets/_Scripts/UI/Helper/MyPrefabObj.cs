/*
 * Serializable prefab holder. It either attaches a copy under a parent through HelperTool or
 * instantiates a loose copy, which is null if the clone is not a GameObject.
 */
using UnityEngine;

[System.Serializable]
public class MyPrefabObj
{
    public GameObject Prefab;

    public virtual GameObject AddToParent(GameObject parent)
    {
        return HelperTool.AddPrefabToParent(parent, Prefab);
    }

    public virtual GameObject InstantiatePrefab()
    {
        return UnityEngine.Object.Instantiate(Prefab) as GameObject;
    }
}
