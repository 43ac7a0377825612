/*
 * Caches prefab transforms loaded from Resources by object name and creates fresh copies from
 * them, or straight from a Resources path. NewGameObject is the shared instantiation step that
 * AddPrefabToParent builds on. NewPrefabObject only finds something after AddPrefabTransform has
 * filled PrefabDict for the key asked.
 */
using System.Collections.Generic;
using UnityEngine;

public class AntiStaticHelper
{
    #region viewmodel
    private int HeapSize;
    public Dictionary<string, Transform> PrefabDict = new Dictionary<string, Transform>();
    #endregion
    #region service function
    public void AddPrefabTransform(string resfile)
    {
        Object[] res_objs = Resources.LoadAll(resfile);
        for (int i = 0; i < res_objs.Length; ++i)
        {
            // Assets in the folder that are not GameObjects are skipped, and when two prefabs
            // share a name the first one loaded stays in the dictionary.
            if ((res_objs[i] as GameObject) != null && !PrefabDict.ContainsKey((res_objs[i] as GameObject).name))
            {
                PrefabDict.Add((res_objs[i] as GameObject).name, (res_objs[i] as GameObject).transform);
            }
        }
    }
    public void AddPrefabToParent(GameObject parent, string path)
    {
        GameObject temp = NewGameObject(path);
        if (temp == null)
            return;

        Transform trans = temp.transform;
        trans.parent = parent.transform;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;

        // The layer is set on the root object only; its children keep the layers they had in the
        // prefab.
        temp.layer = parent.layer;
    }
    public GameObject NewPrefabObject(string key, string child)
    {
        if (PrefabDict.ContainsKey(key) && PrefabDict[key].FindChild(child) != null)
        {
            return (GameObject)Object.Instantiate(PrefabDict[key].FindChild(child).gameObject);
        }
        else
        {
            {
                return null;
            }
        }
    }
    public GameObject NewGameObject(string resfile)
    {
        if (resfile == string.Empty)
        {
            return null;
        }
        return (GameObject)Object.Instantiate(Resources.Load(resfile));
    }
    #endregion
}
