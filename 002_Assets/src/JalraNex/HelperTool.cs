/*
 * Static helpers for a Unity game: loading and instantiating Resources assets, parenting,
 * activating and searching GameObjects, parsing comma-separated config strings, playing one-off
 * sounds, mouse-click raycasts, dog mesh and material setup, Android activity calls and UI button
 * wiring. Most methods stand alone. The two raycast helpers keep static per-frame caches, so every
 * call after the first in a frame returns the stored result. Several parsers split their input
 * through SplitterString, and RayHitCompare gives the nearest-first order that the all-hits
 * raycast sorts by.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Orders raycast hits by distance, ascending, so a sorted list starts with the hit nearest the ray
/// origin.
/// </summary>
public class RayHitCompare: IComparer<RaycastHit>
{
    public int Compare(RaycastHit ray_a, RaycastHit ray_b)
    {
        // Equal distances compare as 0, so List.Sort may leave ties in any order. Otherwise the
        // larger distance sorts later: hits at 3.0 and 1.5 end up as 1.5, 3.0.
        if (ray_a.distance == ray_b.distance)
        {
            return 0;
        }
        else
        {
            return ray_a.distance > ray_b.distance ? 1 : -1;
        }
    }
}



public static class HelperTool
{
    /// <summary>
    /// Time.frameCount of the last RaycastAll, compared against the current frame so the query runs
    /// at most once per frame.
    /// </summary>
    private static int last_frame_all = 0;
    /// <summary>
    /// Frame stamp for the single-hit cache. It is kept apart from last_frame_all, so each raycast
    /// helper refreshes on its own schedule.
    /// </summary>
    private static int last_frame = 0;
    /// <summary>
    /// Nearest hit and its success flag from the last single raycast, returned unchanged for the
    /// rest of that frame.
    /// </summary>
    private static RaycastHit hit;
    private static bool did_hit = false;
    /// <summary>
    /// Sorted result of the last RaycastAll. Callers in the same frame get this same array
    /// instance, so changing its contents affects every other caller.
    /// </summary>
    private static RaycastHit[] all_hits = new RaycastHit[0];
    /// <summary>
    /// One comparer instance, reused by every sort instead of being allocated per call.
    /// </summary>
    private static RayHitCompare rayhit_compare = new RayHitCompare();

    /// <summary>
    /// Walks up from child through each transform.parent until it meets parent or runs out of
    /// ancestors. A transform counts as its own child, so IsChild(t, t) is true. Either argument
    /// being null gives false.
    /// </summary>
    public static bool IsChild(Transform parent, Transform child)
    {
        if (parent == null || child == null) return false;
        while (child != null)
        {
            if (child == parent)
            {
                return true;
            }
            child = child.parent;
        }
        return false;
    }

    /// <summary>
    /// Loads a TextAsset from Resources and lets ByteReader turn it into key/value pairs. Returns
    /// null when no TextAsset exists at the path.
    /// </summary>
    public static Dictionary<string, string> LoadDictText(string path)
    {
        TextAsset ta = Resources.Load(path) as TextAsset;
        if (ta != null)
        {
            var attri = new Dictionary<string, string>();
            ByteReader reader = new ByteReader(ta);
            attri = reader.ReadDictionary();
            return attri;
        }
        return null;
    }
    /// <summary>
    /// Resolves the prefab by Resources path, then hands it to the GameObject overload. A missing
    /// prefab returns null before anything is instantiated.
    /// </summary>
    public static GameObject AddPrefabToParent(GameObject Parent, string path)
    {
        GameObject prefab = (GameObject)Resources.Load(path);
        if (prefab == null) return null;
        return AddPrefabToParent(Parent, prefab);
    }

    /// <summary>
    /// Instantiates the prefab and, when a parent is given, places it at the parent's local origin
    /// with identity rotation and unit scale. With a null parent the copy keeps the prefab's own
    /// transform and stays at the scene root.
    /// </summary>
    public static GameObject AddPrefabToParent(GameObject parent, GameObject prefab)
    {
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            // Only the new root takes the parent's layer. Its descendants keep the layers they had
            // in the prefab.
            go.layer = parent.layer;

        }

        return go;
    }

    /// <summary>
    /// Sets the active state of obj and all of its descendants through the legacy recursive call.
    /// </summary>
    public static void EnableGameObj(GameObject obj, bool isenable)
    {
        obj.SetActiveRecursively(isenable);
    }

    /// <summary>
    /// Changes only obj's own active flag through the legacy property and leaves children's flags
    /// untouched.
    /// </summary>
    public static void EnableOneObj(GameObject obj, bool isenable)
    {
        obj.active = isenable;
    }

    /// <summary>
    /// Iterating a Transform visits only direct children. obj itself and deeper descendants keep
    /// their state.
    /// </summary>
    public static void EnableChildGameObj(GameObject obj, bool isenable)
    {
        foreach (Transform t in obj.transform)
        {
            t.gameObject.SetActive(isenable);
        }
    }

    /// <summary>
    /// The true argument also collects inactive descendants, and the result includes obj's own
    /// transform. Every level gets the new state, and obj is set once more at the end.
    /// </summary>
    public static void EnableGameObjWithChild(GameObject obj, bool isenable)
    {
        Component[] children = obj.GetComponentsInChildren(typeof(Transform), true);
        foreach (Transform child in children)
        {
            child.gameObject.SetActive(isenable);
        }
        obj.SetActive(isenable);
    }

    /// <summary>
    /// Reads the month from characters 5–6 and the day from characters 8–9, so the input needs a
    /// four-digit year and one separator before each part. Month 3 and day 7 give "7-Mar.". A month
    /// outside 1–12 matches no case and returns only "7-".
    /// </summary>
    public static string ComputeEnglishBirth(string time)
    {
        int month = Convert.ToInt32(time.Substring(5, 2));
        int day = Convert.ToInt32(time.Substring(8, 2));
        string birth = day.ToString() + "-";
        switch (month)
        {
            case 1:
                birth += "Jan.";
                break;
            case 2:
                birth += "Feb.";
                break;
            case 3:
                birth += "Mar.";
                break;
            case 4:
                birth += "Apr.";
                break;
            case 5:
                birth += "May.";
                break;
            case 6:
                birth += "June.";
                break;
            case 7:
                birth += "July.";
                break;
            case 8:
                birth += "Aug.";
                break;
            case 9:
                birth += "Sept.";
                break;
            case 10:
                birth += "Oct.";
                break;
            case 11:
                birth += "Nov.";
                break;
            case 12:
                birth += "Dec.";
                break;
        }
        return birth;
    }

    /// <summary>
    /// Parses the text with DateTime.TryParse under the current culture and joins month and day
    /// with the two labels from DogsGameDefines. Text that does not parse returns "Unknown".
    /// </summary>
    public static string ComputeChineseBirth(string time)
    {
        string avalie_birthday;
        DateTime date;
        if (DateTime.TryParse(time, out date))
        {
            int month = date.Month;
            int day = date.Day;
            avalie_birthday = month + DogsGameDefines.Attribute_Month_SHOW_Text + day + DogsGameDefines.Attribute_Data_SHOW_Text;
        }
        else
        {
            avalie_birthday = "Unknown"; ;
        }
        return avalie_birthday;
    }

    /// <summary>
    /// An empty name returns null. Otherwise the asset's text is read without a null check, so the
    /// asset must exist at that path.
    /// </summary>
    public static string LoadTextAsset(string resfile)
    {
        if (resfile == string.Empty) return null;
        TextAsset ta = (TextAsset)Resources.Load(resfile);
        return ta.text;
    }

    /// <summary>
    /// Searches obj's whole hierarchy, including inactive objects and parent itself, and returns
    /// the first transform whose name matches ignoring case. An empty name returns the parent's
    /// transform, and no match returns null.
    /// </summary>
    public static Transform FindBone(GameObject parent, string name)
    {
        if (name == string.Empty) return parent.transform;
        Component[] children = parent.GetComponentsInChildren(typeof(Transform), true);
        foreach (Transform child in children)
        {
            if (child.name.ToLower() == name.ToLower())
            {
                return child;
            }
        }
        return null;
    }

    /// <summary>
    /// Instantiate produces a separate copy of the loaded texture, so changes to the result do not
    /// touch the Resources asset.
    /// </summary>
    public static Texture2D NewTexture2DRes(string resfile)
    {
        if (resfile == string.Empty) return null;
        return (Texture2D)GameObject.Instantiate(Resources.Load(resfile));
    }

    /// <summary>
    /// Instantiating a component clones the whole GameObject that carries it and returns the
    /// collider on that clone.
    /// </summary>
    public static BoxCollider NewBoxCollider(string resfile)
    {
        if (resfile == string.Empty) return null;
        return (BoxCollider)GameObject.Instantiate(Resources.Load(resfile));
    }

    /// <summary>
    /// Extension method that returns obj's existing T, or adds and returns a new one. A null obj is
    /// logged and returns null.
    /// </summary>
    public static T GetOrAddComponent<T>(this GameObject obj) where T : Component
    {
        if (obj == null)
        {
            Debuger.LogError("GetOrAddComponent, obj is null");
            return null;
        }
        else
        {
            T t = obj.GetComponent<T>();
            if (t == null)
            {
                return obj.AddComponent<T>();
            }
            return t;
        }
    }

    /// <summary>
    /// This overload checks for null or empty names and logs a missing resource before returning
    /// null. The positioned overloads below check only for the empty string.
    /// </summary>
    public static GameObject NewGameObject(string resfile)
    {
        if (string.IsNullOrEmpty(resfile))
        {
            return null;
        }

        var res = Resources.Load(resfile) as GameObject;
        if (res == null)
        {
            Debug.LogError("Instantiate obj : " + resfile + ", but not found");
            return null;
        }

        return (GameObject)GameObject.Instantiate(res);
    }

    /// <summary>
    /// Spawns at the given world position with identity rotation.
    /// </summary>
    public static GameObject NewGameObject(string resfile, Vector3 position)
    {
        if (resfile == string.Empty) return null;
        return (GameObject)GameObject.Instantiate(Resources.Load(resfile), position, Quaternion.identity);
    }

    public static GameObject NewGameObject(string resfile, Vector3 position, Quaternion rotation)
    {
        if (resfile == string.Empty) return null;
        return (GameObject)GameObject.Instantiate(Resources.Load(resfile), position, rotation);

    }

    public static AudioClip LoadAudioClip(string resfile)
    {
        if (resfile == string.Empty) return null;
        return (AudioClip)Resources.Load(resfile);
    }

    /// <summary>
    /// Splits on commas and stores either ints or strings. With isNumber, "1,2,3" gives 1, 2, 3,
    /// and any piece int.Parse rejects, an empty one included, throws out of the method.
    /// </summary>
    public static ArrayList ParseArrayList(string str, bool isNumber)
    {
        ArrayList al = new ArrayList();
        string[] infos = SplitterString(str);
        for (int i = 0; i < infos.Length; ++i)
        {
            if (isNumber)
            {
                al.Add(int.Parse(infos[i]));
            }
            else
            {
                al.Add(infos[i].ToString());
            }
        }
        return al;
    }

    /// <summary>
    /// Reads three comma-separated Euler angles in degrees with invariant culture, so "0,90.5,0"
    /// works in every locale. Fewer than three parts give identity, and parts after the third are
    /// ignored.
    /// </summary>
    public static Quaternion ParseQuaternion(string str)
    {
        string[] infos = SplitterString(str);
        if (infos.Length < 3) return Quaternion.identity;
        return Quaternion.Euler(float.Parse(infos[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(infos[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(infos[2], System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Same layout as ParseQuaternion: "1,2.5,0" gives (1, 2.5, 0). Fewer than three parts give
    /// Vector3.zero.
    /// </summary>
    public static Vector3 ParseVector3(string str)
    {
        string[] infos = SplitterString(str);
        if (infos.Length < 3) return Vector3.zero;
        return new Vector3(float.Parse(infos[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(infos[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(infos[2], System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Any exception from int.Parse, including from null, empty or out-of-range text, returns
    /// defValue. For example "12x" with default 5 returns 5.
    /// </summary>
    public static int ParseInt(string str, int defValue)
    {
        try
        {
            return int.Parse(str);
        }
        catch
        {
            return defValue;
        }
    }

    /// <summary>
    /// Parses with invariant culture, so the decimal mark must be '.'. Any parse failure returns
    /// defValue.
    /// </summary>
    public static float ParseFloat(string str, float defValue)
    {
        try
        {
            return float.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }
        catch
        {
            return defValue;
        }
    }

    /// <summary>
    /// Empty entries are kept: "a,,b" yields three elements, the middle one empty. An input with no
    /// comma yields a one-element array.
    /// </summary>
    public static string[] SplitterString(string str)
    {
        char[] charArr = { ',' };
        return str.Split(charArr);
    }

    /// <summary>
    /// Exact, case-sensitive match against each comma-separated item. "a,b" contains "b", but "ab"
    /// does not contain "b".
    /// </summary>
    public static bool SplitterContainString(string str, string constain_str)
    {
        char[] charArr = { ',' };
        string[] tempString = str.Split(charArr);
        for (int i = 0; i < tempString.Length; i++)
        {
            if (tempString[i] == constain_str)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// bool.Parse accepts "true" or "false" in any case with surrounding whitespace. Anything else,
    /// null included, returns defValue.
    /// </summary>
    public static bool ParseBool(string str, bool defValue)
    {
        try
        {
            return bool.Parse(str);
        }
        catch
        {
            return defValue;
        }
    }

    /// <summary>
    /// Removes every occurrence, not just the first: "a-b-c" without "-" becomes "abc".
    /// </summary>
    public static string DeletePartString(string fromstr, string deletstr)
    {
        string s = fromstr.Replace(deletstr, string.Empty);
        return s;
    }

    /// <summary>
    /// Finds a scene object by name and builds its path from the ancestor named "Null" down to
    /// itself, then puts "Null" in front. With Null &gt; Root &gt; Spine, passing "Spine" gives
    /// "Null/Root/Spine". An object that is not found gives an empty string.
    /// </summary>
    public static string FillSkeletonPart(string skeleton)
    {
        string orderstring = string.Empty;
        GameObject skeletons = GameObject.Find(skeleton);
        if (skeletons == null) return string.Empty;

        bool ispath = ReturnPaths(ref orderstring, skeletons);

        if (ispath == false)
        {
            orderstring = string.Empty;
        }
        else
        {
            orderstring = "Null" + orderstring;
        }
        return orderstring;
    }

    /// <summary>
    /// Walks up from pettarget, adding "/" and each name to the front of str, and stops on the
    /// first object named "Null" without adding that name. The walk needs such an ancestor, because
    /// above the root the parent lookup has nothing to return.
    /// </summary>
    private static bool ReturnPaths(ref string str, GameObject pettarget)
    {
        GameObject temp = pettarget;
        GameObject due = temp;
        while (!due.name.Equals("Null"))
        {
            if (str == string.Empty)
            {
                str = "/" + due.name;
            }
            else
            {
                str = "/" + due.name + str;
            }
            temp = due;
            due = (GameObject)temp.transform.parent.gameObject;
        }
        return true;
    }

    /// <summary>
    /// The true argument includes inactive descendants, and the result includes obj itself, so the
    /// whole hierarchy moves to the layer.
    /// </summary>
    public static void SetGameObjectLayer(GameObject obj, int layer)
    {
        Component[] meshes = obj.GetComponentsInChildren(typeof(Transform), true);
        foreach (Transform mesh in meshes)
        {
            mesh.gameObject.layer = layer;
        }
    }

    /// <summary>
    /// Captures the parent's world pose first, then reparents. The child ends up exactly on the
    /// parent's position and rotation, whatever world pose it had before.
    /// </summary>
    public static void PutGameObjectToParent(ref GameObject parent, ref GameObject child)
    {
        Vector3 Temppos = parent.transform.position;
        Quaternion Temprot = parent.transform.rotation;
        child.transform.parent = parent.transform;
        child.transform.position = Temppos;
        child.transform.rotation = Temprot;
    }

    /// <summary>
    /// Value-parameter wrapper so callers need not pass variables by ref.
    /// </summary>
    public static void PutGameObjectToParent(GameObject parent, GameObject child)
    {
        PutGameObjectToParent(ref parent, ref child);
    }

    /// <summary>
    /// Sets the pose in the parent's local space, so the child's previous world pose is discarded.
    /// </summary>
    public static void PutGameObjectToParent(GameObject parent, GameObject child, Vector3 localPos, Quaternion localRot)
    {
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPos;
        child.transform.localRotation = localRot;
    }

    /// <summary>
    /// Copies the parent's layer onto the child's root only and leaves its local rotation as it
    /// was.
    /// </summary>
    public static void PutGameObjectToParentWithPosition(GameObject parent, GameObject child,Vector3 localPos)
    {
        child.transform.parent = parent.transform;
        child.layer = parent.layer;
        child.transform.localPosition = localPos;
    }
    /// <summary>
    /// Creates a child object named after the sound in lower case, gives it an AudioSource playing
    /// the clip from GameDefines.audioPath, and starts playback. Any exception in these steps is
    /// caught and logged, so callers never see a failure.
    /// </summary>
    public static void PlaySound(GameObject obj, string soundName, float volume, bool loop, bool ignoreListenerVolume)
    {
        try
        {
            GameObject tempAudioSourceGO = new GameObject(soundName.ToLower());
            PutGameObjectToParent(obj, tempAudioSourceGO, Vector3.zero, Quaternion.identity);
            AudioSource source = (AudioSource)tempAudioSourceGO.AddComponent(typeof(AudioSource));
            source.clip = LoadAudioClip(GameDefines.audioPath + "/" + soundName);
            source.loop = loop;
            source.volume = volume;
            source.ignoreListenerVolume = ignoreListenerVolume;
            source.rolloffMode = AudioRolloffMode.Logarithmic;
            source.Play();
            if (!loop)
            {
                // A one-shot sound removes its host object after the clip length. A looping one
                // stays until something else destroys it.
                GameObject.Destroy(tempAudioSourceGO, source.clip.length);
            }
        }
        catch
        {
            Debuger.LogError("Failed to play sound: " + soundName);
        }
    }

    //全部碰撞到物体
    public static RaycastHit[] GetHitObjectsByRaycastAll()
    {
        //未更新射线才重新检测
        if (last_frame_all != Time.frameCount)
        {
            // With ClickRayDis at zero or below no raycast runs, and the cache becomes an empty
            // array for the frame.
            List<RaycastHit> hit_list = new List<RaycastHit>();
            if (newGameMain.instance.ClickRayDis > 0)
            {
                hit_list.AddRange(Physics.RaycastAll(Camera.main.ScreenPointToRay(GameInput.mousePosition), newGameMain.instance.ClickRayDis));
            }

            // Physics.RaycastAll returns hits in no guaranteed order, so the sort puts the nearest
            // collider at index 0.
            hit_list.Sort(rayhit_compare);//开放碰撞检测后，必须检视越过的物体的优先级
            all_hits = hit_list.ToArray();
            last_frame_all = Time.frameCount;
        }
        return all_hits;
    }

    //优先碰撞到的物体
    public static bool GetHitObjectByRaycast(out RaycastHit r_hit)
    {
        //未更新射线才重新检测
        if (last_frame != Time.frameCount)
        {
            // Physics.Raycast keeps only the closest collider within ClickRayDis. The result is
            // stored in the static fields shared by the whole frame.
            did_hit = Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.mousePosition), out hit, newGameMain.instance.ClickRayDis);
            last_frame = Time.frameCount;
        }
        r_hit = hit;
        return did_hit;
    }

    /// <summary>
    /// Linear scan with an exact, case-sensitive name comparison. It returns the first match, or
    /// null.
    /// </summary>
    public static Transform FindChildTransform(Transform[] children, string name)
    {
        foreach (Transform child in children)
        {
            if (child.name == name)
            {
                return child;
            }
        }
        return null;
    }

    /// <summary>
    /// Extension that guards against a null GameObject, then defers to Transform.FindChild on its
    /// transform.
    /// </summary>
    public static Transform FindChildTransform(this GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }

        return parent.transform.FindChild(name);
    }

    /// <summary>
    /// Extension wrapper that returns null for a null parent before the ref overload dereferences
    /// it.
    /// </summary>
    public static GameObject FindChildGameObject(this GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }

        return FindChildGameObject(ref parent, name);
    }

    /// <summary>
    /// Case-insensitive search over the parent and all descendants, inactive ones included. It
    /// returns the first match in GetComponentsInChildren order, and an empty name returns parent
    /// itself.
    /// </summary>
    public static GameObject FindChildGameObject(ref GameObject parent, string name)
    {
        if (name == string.Empty) return parent;
        string lowname = name.ToLower();
        Component[] children = parent.GetComponentsInChildren(typeof(Transform), true);
        foreach (Transform child in children)
        {
            if (child.gameObject.name.ToLower() == lowname)
            {
                return child.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Gets the current Android activity through UnityPlayer's static field and calls its Java
    /// method CheckConnection. This works only on Android with an activity that defines that
    /// method.
    /// </summary>
    public static bool RightConnectionState()
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject>("currentActivity");
        bool online = obj.Call<bool>("CheckConnection");
        return online;
    }

    /// <summary>
    /// Passes the account string to the current activity's FeedBack Java method, with the same
    /// Android requirement as RightConnectionState.
    /// </summary>
    public static void ShowFeedBack(string account)
    {
        AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject>("currentActivity");
        obj.Call("FeedBack", account);
    }

    /// <summary>
    /// Merges the dog's skinned parts into the first active SkinnedMeshRenderer found under obj, so
    /// obj needs at least one. That renderer's own mesh is cleared and rebuilt from the others.
    /// </summary>
    public static void MeshCombine(GameObject obj)
    {
        SkinnedMeshRenderer[] allMeshRender = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
        SkinnedMeshRenderer combineRender = allMeshRender[0];
        combineRender.sharedMesh = null;
        combineRender.enabled = true;

        List<CombineInstance> combineInstanceList = new List<CombineInstance>();
        List<Transform> bonesList = new List<Transform>();
        Material skinMaterial = null;

        for (int i = 1; i < allMeshRender.Length; i++)
        {
            SkinnedMeshRenderer smr = allMeshRender[i];
            // Eye, head, any "dress" part and renderers with more than one material are skipped
            // and stay visible as separate renderers.
            if (smr.name == "dog_eye" || smr.name == "dog_head" || smr.name.IndexOf("dress") > -1 || smr.materials.Length > 1)
                continue;
            if (smr.name == "dog_body")
            {
                // The merged mesh draws with dog_body's material. If no dog_body part is merged,
                // the material ends up null.
                skinMaterial = smr.material;
            }
            // Bones are appended in renderer order, so each part's bones sit in the combined array
            // in the order its mesh was added. A bone shared by two parts appears twice.
            foreach (Transform tran in smr.bones)
                bonesList.Add(tran);
            CombineInstance combineInstance = new CombineInstance();
            combineInstance.mesh = smr.sharedMesh;
            combineInstance.transform = smr.transform.localToWorldMatrix;
            combineInstanceList.Add(combineInstance);
            // Each merged part is deactivated so it is not drawn twice next to the combined mesh.
            smr.gameObject.SetActive(false);
        }

        combineRender.sharedMesh = new Mesh();
        // mergeSubMeshes true gives a single submesh for the one material. useMatrices false
        // ignores the stored transforms, so vertices stay in each mesh's own space.
        combineRender.sharedMesh.CombineMeshes(combineInstanceList.ToArray(), true, false);
        combineRender.bones = bonesList.ToArray();
        combineRender.material = skinMaterial;
    }

    /// <summary>
    /// head里面会有多个material，只有一个个marterial是_a的其余为等于该_a材质的皮肤颜色
    /// </summary>
    /// <param name="headrender"></param>
    /// <param name="skin_color"></param>
    /// <param name="haspattern"></param>
    public static void DogHeadProcess(SkinnedMeshRenderer headrender, int skin_color, bool haspattern, Material otherpartMaterial)
    {
        // Applies the hue to the shared body material first, so every slot later assigned from it
        // carries the same skin hue.
        otherpartMaterial.SetFloat("_Hue", skin_color);

        // Shader names are recorded before any slot is replaced. The second loop decides each
        // slot's final shader from the shaders the head had on entry.
        string[] ShaderNames = new string[headrender.materials.Length];

        for (int i = 0; i < ShaderNames.Length; i++)
        {
            ShaderNames[i] = headrender.materials[i].shader.name;
        }

        // A two-material head gets one slot per loop pass. A name ending in "_a" marks the slot
        // that keeps its own shared material with a skin shader; the other slot takes
        // otherpartMaterial. Counts other than one or two only get the hue change above.
        if (headrender.sharedMaterials.Length == 2)
        {
            for (int i = 0, len = headrender.materials.Length; i < len; i++)
            {
                // 这两种命名格式是在不同阶段对象的名字的不同。
                if (headrender.materials[i].name.EndsWith("_a") || headrender.materials[i].name.EndsWith("_a (Instance)"))
                {
                    // The materials property returns a copy of the array, so the slot is changed
                    // in that copy and the whole array is assigned back to the renderer.
                    Material[] materials = headrender.materials;
                    materials[i] = headrender.sharedMaterials[i];
                    headrender.materials = materials;
                    headrender.materials[i].shader = Shader.Find(DogsShowInfo.GetSkinShaderName(haspattern, true, true));
                    headrender.materials[i].mainTexture = headrender.sharedMaterials[i].mainTexture;
                    // A decal shader gets the body's decal texture, offset and, if present, color,
                    // so head and body patterns line up.
                    if (headrender.materials[i].shader.name.Contains("Decal") && otherpartMaterial.HasProperty("_DecalTex"))
                    {
                        Texture decal = otherpartMaterial.GetTexture("_DecalTex");
                        headrender.materials[i].SetTexture("_DecalTex", decal);
                        headrender.materials[i].SetTextureOffset("_DecalTex", otherpartMaterial.GetTextureOffset("_DecalTex"));
                        if (otherpartMaterial.HasProperty("_Color"))
                        {
                            headrender.materials[i].SetVector("_Color", otherpartMaterial.GetVector("_Color"));
                        }
                    }
                    headrender.materials[i].SetFloat("_Hue", skin_color);
                }
                else
                {
                    Material[] materials = headrender.materials;
                    materials[i] = otherpartMaterial;
                    headrender.materials = materials;
                    headrender.materials[i].shader = otherpartMaterial.shader;
                    // The slot keeps the head's own texture even though it now uses the body's
                    // material settings.
                    headrender.materials[i].mainTexture = headrender.sharedMaterials[i].mainTexture;
                    // 在render的时候将decal的面片带上
                    if (headrender.materials[i].shader.name.Contains("Decal") && otherpartMaterial.HasProperty("_DecalTex"))
                    {
                        Texture decal = otherpartMaterial.GetTexture("_DecalTex");
                        headrender.materials[i].SetTexture("_DecalTex", decal);
                        headrender.materials[i].SetTextureOffset("_DecalTex", otherpartMaterial.GetTextureOffset("_DecalTex"));
                        if (otherpartMaterial.HasProperty("_Color"))
                        {
                            headrender.materials[i].SetVector("_Color", otherpartMaterial.GetVector("_Color"));
                        }
                    }
                    headrender.materials[i].SetFloat("_Hue", skin_color);
                }
            }

            // Runs after the per-slot pass and overrides each shader from the recorded names. A
            // name ending in "_a" or containing "Cutout" picks the alternate skin shader variant,
            // and the hue is set again on each result.
            for (int j = 0; j < ShaderNames.Length; j++)
            {
                bool at = ShaderNames[j].EndsWith("_a") || ShaderNames[j].EndsWith("_a (Instance)") || ShaderNames[j].Contains("Cutout");
                Shader ins = Shader.Find(DogsShowInfo.GetSkinShaderName(haspattern, at, true));
                headrender.materials[j].shader = ins;
                headrender.materials[j].SetFloat("_Hue", skin_color);
            }
        }

        // With one slot, the body material takes the head's texture and becomes the head's
        // material outright.
        if (headrender.materials.Length == 1)
        {
            otherpartMaterial.mainTexture = headrender.sharedMaterial.mainTexture;
            headrender.material = otherpartMaterial;
            // 在render的时候将decal的面片带上
            if (headrender.material.shader.name.Contains("Decal") && otherpartMaterial.HasProperty("_DecalTex"))
            {
                Texture decal = otherpartMaterial.GetTexture("_DecalTex");
                headrender.material.SetTexture("_DecalTex", decal);
                headrender.material.SetTextureOffset("_DecalTex", otherpartMaterial.GetTextureOffset("_DecalTex"));
                if (otherpartMaterial.HasProperty("_Color"))
                {
                    headrender.material.SetVector("_Color", otherpartMaterial.GetVector("_Color"));
                }
            }
        }
    }

    /// <summary>
    /// Splits on a single character and drops empty pieces: "a||b" split on '|' gives "a" and "b".
    /// An input made only of separators gives an empty array.
    /// </summary>
    public static string[] StringSplit(string s, char p)
    {
        return s.Split(new string[] { p.ToString() }, StringSplitOptions.RemoveEmptyEntries);
    }

    public static List<string> StringSplitReturnList(string s, char p)
    {
        return new List<string>(StringSplit(s, p));
    }

    /// <summary>
    /// Activates obj and then every ancestor up to the root, so obj ends up active in the hierarchy
    /// and not just by its own flag.
    /// </summary>
    public static void ActiveGameObjectInHierachy(GameObject obj)
    {
        obj.SetActive(true);
        for (Transform i = obj.transform.parent; i != null; i = i.transform.parent)
        {
            i.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// DogsGameDefines.DogRareLevel holds '|'-separated labels indexed from zero. An index outside
    /// that range is logged and returns null.
    /// </summary>
    public static string GetDogRareLevel(int rareLevel)
    {
        string[] arr;
        arr = DogsGameDefines.DogRareLevel.Split('|');
        if (rareLevel < 0 || rareLevel >= arr.Length || arr[rareLevel] == null) { Debug.LogError("i guess the rareLevel outof bouds"); return null; }
        else return arr[rareLevel];
    }

    public static Texture GetTextureInPath(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        return Resources.Load(path, typeof(Texture)) as Texture;
    }

    /// <summary>
    /// Looks up the button by scene name and sets its text on a UIButton, falling back to a
    /// UIStateToggleBtn. Nothing happens if the object is missing or has neither component.
    /// </summary>
    public static void SetButtonText(string btn, string tx)
    {
        GameObject bgo = GameObject.Find(btn);
        if (bgo != null)
        {
            UIButton b = bgo.GetComponent<UIButton>();
            if (b != null)
            {
                b.Text = tx;
            }
            else
            {
                UIStateToggleBtn b1 = bgo.GetComponent<UIStateToggleBtn>();
                if (b1 != null)
                {
                    b1.Text = tx;
                }
            }
        }

    }

    //通过脚本执行按钮功能  若脚本与button绑定的为一个对象可直接用scriptWithMethodToInvoke
    public static void SetButtonMethodInScript(string button_name, string method, MonoBehaviour script, string btn_text = "")
    {
        // Returns quietly when the named object or its UIButton is missing.
        GameObject bgo = GameObject.Find(button_name);
        if (bgo == null) return;
        UIButton btn = GameObject.Find(button_name).GetComponent<UIButton>();
        if (btn == null) return;

        SetButtonMethodInScript(btn, method, script, btn_text);
    }

    //通过脚本执行按钮功能  若脚本与button绑定的为一个对象可直接用scriptWithMethodToInvoke
    public static void SetButtonMethodInScript(UIButton btn, string method, MonoBehaviour script, string btn_text = "")
    {
        // Binds the click to a method name on the script. The text is replaced only when btn_text
        // is non-empty, so the default "" keeps the current label.
        if (btn == null) return;
        btn.scriptWithMethodToInvoke = script;
        btn.methodToInvoke = method;
        if (btn_text.Length > 0)
        {
            btn.Text = btn_text;
        }
    }
}
