/*
 * Reads an XML file that lists, under Street and Other groups, which animation should be limited
 * to which bone, and applies those limits to an Animation component. LoadConfig fills two static
 * lists that SetAnimBone and SetStreetAnimBone read later, so it has to run before either of them.
 * Each entry names an animation state and a transform path below the owner. Applying an entry
 * calls AddMixingTransform, so that state only drives that part of the skeleton.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One config entry: the name of an animation state, and the path of the bone it is mixed onto,
/// relative to the owner transform.
/// </summary>
public class AnimSkelenInfo
{
    public string Name;
    public string SkeletonName;
}
public static class AnimBoneConfig
{
    /// <summary>
    /// Entries from the Street group. SetStreetAnimBone reads only this list, while SetAnimBone
    /// reads both lists.
    /// </summary>
    private static List<AnimSkelenInfo> mStreetSklens = new List<AnimSkelenInfo>();
    private static List<AnimSkelenInfo> mOtherSklens = new List<AnimSkelenInfo>();

    /// <summary>
    /// Each call appends to both lists without clearing them, so entries from an earlier call
    /// remain and loading the same file twice stores them twice.
    /// </summary>
    public static void LoadConfig(string configFile)
    {
        string file = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(file);

        XmlNode xmlsnRoot = doc.SelectSingleNode("Animation");
        XmlElement rootElement = (XmlElement)xmlsnRoot;

        XmlNodeList childNodeList = rootElement.ChildNodes;
        // Every child of the Animation root is cast to XmlElement, so that level must hold only
        // elements. Only Street and Other groups are read, and inside them only animation
        // elements.
        for (int i = 0; i < childNodeList.Count; i++)
        {
            XmlElement xe = (XmlElement)childNodeList[i];
            if (xe.Name == "Street")
            {
                XmlNodeList childStreetNodeList = xe.ChildNodes;
                for (int j = 0; j < childStreetNodeList.Count; j++)
                {
                    XmlElement childStreetNode = (XmlElement)childStreetNodeList[j];
                    if (childStreetNode.Name == "animation")
                    {
                        AnimSkelenInfo info = new AnimSkelenInfo();
                        // GetAttribute returns an empty string when the attribute is absent, and
                        // both apply methods skip such entries.
                        info.Name = childStreetNode.GetAttribute("name");
                        info.SkeletonName = childStreetNode.GetAttribute("skeletonName");
                        mStreetSklens.Add(info);
                    }
                }
            }
                
            if (xe.Name == "Other")
            {
                XmlNodeList childOtherNodeList = xe.ChildNodes;
                for (int k = 0; k < childOtherNodeList.Count; k++)
                {
                    XmlElement childOtherNode = (XmlElement)childOtherNodeList[k];
                    if (childOtherNode.Name == "animation")
                    {
                        AnimSkelenInfo info = new AnimSkelenInfo();
                        info.Name = childOtherNode.GetAttribute("name");
                        info.SkeletonName = childOtherNode.GetAttribute("skeletonName");
                        mOtherSklens.Add(info);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies Street entries, then Other entries. Unlike SetStreetAnimBone, it does not test the
    /// Animation, the state or the found bone before using them.
    /// </summary>
    public static void SetAnimBone(Animation mOwnerAnim, Transform mOwnerTrans)
    {
        for (int i = 0; i < mStreetSklens.Count; i++)
        {
            if (mStreetSklens[i].Name != string.Empty && mStreetSklens[i].SkeletonName != string.Empty)
                mOwnerAnim[mStreetSklens[i].Name].AddMixingTransform(mOwnerTrans.Find(mStreetSklens[i].SkeletonName));
        }
        for (int i = 0; i < mOtherSklens.Count; i++)
        {
            if (mOtherSklens[i].Name != string.Empty && mOtherSklens[i].SkeletonName != string.Empty)
                mOwnerAnim[mOtherSklens[i].Name].AddMixingTransform(mOwnerTrans.Find(mOtherSklens[i].SkeletonName));
        }
    }

    /// <summary>
    /// Applies only Street entries, and only those whose state and bone are both found. A null
    /// Animation makes it return at once.
    /// </summary>
    public static void SetStreetAnimBone(Animation mOwnerAnim, Transform mOwnerTrans)
    {
        if (mOwnerAnim == null)
            return;
        for (int i = 0; i < mStreetSklens.Count; i++)
        {
            if(mStreetSklens[i] != null && !string.IsNullOrEmpty(mStreetSklens[i].Name) && !string.IsNullOrEmpty(mStreetSklens[i].SkeletonName))
            {
                AnimationState state =  mOwnerAnim[mStreetSklens[i].Name];
                Transform trans = mOwnerTrans.Find(mStreetSklens[i].SkeletonName);
                if(state != null && trans != null)
                {
                    mOwnerAnim[mStreetSklens[i].Name].AddMixingTransform(mOwnerTrans.Find(mStreetSklens[i].SkeletonName));
                }
            }
        }
    }
       
}
