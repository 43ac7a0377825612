/*
 * Maps animation clips to sound clips from XML and adds the mappings to an owner's legacy
 * Animation as AnimationEvents. Each entry under Same applies to every owner, while entries under
 * Different are grouped by dog name and apply only to an owner with that GameObject name. Each
 * sound is found by instantiating a prefab under 01_Sound/Dog/prefab/ and keeping its AudioSource
 * clip. The temporary object is then destroyed. There is no load-once guard, so calling LoadConfig
 * again appends duplicate entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
public static class AnimationSoundConfig
{
    public class EventInfo
    {
        public string clipName;
        public string audioName;
        public float startTime;
        /// <summary>
        /// Parsed with int.Parse from the playtime attribute.
        /// </summary>
        public int playTime;
        public AudioClip clip;
    }
    public class DogASInfo
    {
        public string clipName;
        public float startTime;
        public AudioClip clip;
    }

    public class AudioInfo
    {
        public string name;
        public AudioClip clip;
    }
    /// <summary>
    /// Filled from the Same section. SetAnimtionEvent applies every entry to each owner it is
    /// given.
    /// </summary>
    public static List<EventInfo> animAudioSetList = new List<EventInfo>();

    /// <summary>
    /// Keyed by the Dog name attribute. A dog listed under several Clip nodes collects all of them
    /// in one list.
    /// </summary>
    public static Dictionary<string, List<DogASInfo>> DogAnimationSoundDict = new Dictionary<string, List<DogASInfo>>();

    public static ArrayList audioList = new ArrayList();
    public static void LoadConfig(string configFile)
    {
        string file = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(file);

        XmlNode xmlsnRoot = doc.SelectSingleNode("Items");
        XmlElement rootElement = (XmlElement)xmlsnRoot;

        XmlNodeList childNodeList = rootElement.ChildNodes;
        for (int i = 0; i < childNodeList.Count; i++)
        {
            XmlElement xe = (XmlElement)childNodeList[i];
            // Names are compared with case counted: the sections are "Same" and "Different".
            if(xe.Name == "Same")
            {
                LoadSameInfo(xe);
            }
            if(xe.Name == "Different")
            {
                LoadDifferentInfo(xe);
            }
        }
    }

    static void LoadSameInfo(XmlElement ele)
    {
        XmlNodeList clipNodeList = ele.ChildNodes;
        for (int i = 0; i < clipNodeList.Count; i++)
        {
            XmlElement xe = (XmlElement)clipNodeList[i];
            // Children here must be named "clip" in lowercase, while LoadDifferentInfo expects
            // "Clip".
            if(xe.Name == "clip")
            {
                EventInfo eInfo = new EventInfo();
                eInfo.clipName = xe.GetAttribute("name");
                // The invariant culture makes "0.5" parse with a dot whatever the device locale
                // is.
                eInfo.startTime = float.Parse(xe.GetAttribute("starttime"), System.Globalization.CultureInfo.InvariantCulture);
                eInfo.audioName = xe.GetAttribute("audioname");
                eInfo.playTime = int.Parse(xe.GetAttribute("playtime"));
                GameObject obj = HelperTool.NewGameObject("01_Sound/Dog/prefab/" + eInfo.audioName);
                eInfo.clip = obj.GetComponent<AudioSource>().clip;
                // Only the clip reference is kept, so the instantiated prefab is removed
                // immediately.
                GameObject.DestroyImmediate(obj);
                animAudioSetList.Add(eInfo);
            }
        }
    }

    static void LoadDifferentInfo(XmlElement ele)
    {
        XmlNodeList clipNodeList = ele.ChildNodes;
        for (int i = 0; i < clipNodeList.Count; i++)
        {
            XmlElement xe = (XmlElement)clipNodeList[i];
            if (xe.Name == "Clip")
            {
                string clipName = xe.GetAttribute("name");
                float time = float.Parse(xe.GetAttribute("starttime"), System.Globalization.CultureInfo.InvariantCulture);
                XmlNodeList dogEventList = xe.ChildNodes;
                for(int j = 0 ; j < dogEventList.Count ; j++)
                {
                    XmlElement dogEle = (XmlElement)dogEventList[j];
                    if (dogEle.Name == "Dog")
                    {
                        DogASInfo dInfo = new DogASInfo();
                        string dogName = dogEle.GetAttribute("name");
                        string soundName = dogEle.GetAttribute("audioname");
                        GameObject obj = HelperTool.NewGameObject("01_Sound/Dog/prefab/" + soundName);
                        dInfo.clip = obj.GetComponent<AudioSource>().clip;
                        // Sets the clip's name to the audioname attribute.
                        dInfo.clip.name = soundName;
                        GameObject.DestroyImmediate(obj);
                        dInfo.clipName = clipName;
                        dInfo.startTime = time;
                        if (!DogAnimationSoundDict.ContainsKey(dogName))
                        {
                            DogAnimationSoundDict.Add(dogName,new List<DogASInfo>());
                        }
                        DogAnimationSoundDict[dogName].Add(dInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each matching clip on the owner, adds an event at startTime that calls PlaySound or
    /// PlayDifSound, passing the AudioClip as the object parameter. Calling this twice adds each
    /// event twice.
    /// </summary>
    public static void SetAnimtionEvent(GameObject owner)
    {
        Animation anim = owner.animation;
        //同一个clip的是同一个声音
        foreach(EventInfo eInfo in animAudioSetList)
        {
            AnimationEvent fakeAnimEvent = new AnimationEvent();
            fakeAnimEvent.time = eInfo.startTime;
            fakeAnimEvent.functionName = "PlaySound";
            fakeAnimEvent.objectReferenceParameter = eInfo.clip;
            // Indexing Animation by name yields null when the owner has no clip of that name, so
            // those entries are skipped.
            if (anim[eInfo.clipName] != null)
            {
                anim[eInfo.clipName].clip.AddEvent(fakeAnimEvent);
            }
        }
        //不同clip的不同一个声音
        if (DogAnimationSoundDict.ContainsKey(owner.name))
        foreach (DogASInfo dInfo in DogAnimationSoundDict[owner.name])
        {
            // Only owners whose GameObject name equals a Dog name attribute reach this loop.
            AnimationEvent fakeAnimEvent = new AnimationEvent();
            fakeAnimEvent.time = dInfo.startTime;
            fakeAnimEvent.functionName = "PlayDifSound";
            fakeAnimEvent.objectReferenceParameter = dInfo.clip;
            if (anim[dInfo.clipName] != null)
            {
                anim[dInfo.clipName].clip.AddEvent(fakeAnimEvent);
            }
        }
    }

}
