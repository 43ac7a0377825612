/*
 * Plays event sounds through one persistent MusicManager and keeps a static cache of clips by
 * name. The instance getter finds the MusicTitle object or instantiates its prefab, then keeps it
 * across scene loads. LoadSound fills the cache, GetSound reads from it, and PlayEventSound plays
 * through the child AudioSource named EventSound.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 音效内容管理
/// </summary>
public class MusicManager : MonoBehaviour
{
    #region 变量
    // 音效单例
    private static MusicManager minstance;
    // Unity3D使用的声音的播放类
    private AudioSource EventSound;
    // 声音集合
    private static Dictionary<string, AudioClip> SoundDic = new Dictionary<string, AudioClip>();
    #endregion
    public static MusicManager instance
    {
        get
        {

            if (minstance == null)
            {
                //查找场景是否有游戏对象.没有在continue中生成
                GameObject MusicTitle = GameObject.Find("MusicTitle");
                if (MusicTitle == null)
                {
                    //场景中生成游戏对象
                    MusicTitle = Instantiate(Resources.Load("New Prefab/ReStart/MusicTitle")) as GameObject;
                }

                // 读取单例
                minstance = MusicTitle.GetComponent<MusicManager>();
                // 不销毁单例
                DontDestroyOnLoad(minstance.gameObject);
            }

            return minstance;
        }
    }

    public void Awake()
    {
        // Only the first MusicManager to wake becomes the singleton, and later ones leave it
        // unchanged.
        if (minstance == null)
        {
            minstance = this;
        } 
    }
    void Start()
    {
        if(EventSound == null)
        {
            EventSound = instance.transform.Find("EventSound").GetComponent<AudioSource>();
            DontDestroyOnLoad(EventSound.gameObject);
        }
    }

    //加载音效
    public static void LoadSound(string path)
    {
       
        AudioClip[] clips = Resources.LoadAll<AudioClip>(path);//获取某目录文件夹下的所有AudioClip资源  
        
        foreach (AudioClip ac in clips)
        {
            // Clips are keyed by name, so a clip loaded later with the same name replaces the
            // earlier one.
            SoundDic[ac.name] = ac;
        }
        
    }
    //取得音效
    public static AudioClip GetSound(string soundname)
    {
        AudioClip audioclip;
        // 从集合里获取声音
        if (SoundDic.TryGetValue(soundname, out audioclip))
        {
            return audioclip;
        }
        Debuger.LogError("Can't Find sound: " + soundname + " !!!");
        // On a miss the error is logged and an empty clip is returned instead of null.
        return new AudioClip();
    }
    //播放特殊的音效
    public void PlayEventSound(string soundname)
    {
        // 如果对象为空先重新获取一次
        if (EventSound == null)
        {
            EventSound = instance.transform.Find("EventSound").GetComponent<AudioSource>();
            DontDestroyOnLoad(EventSound.gameObject);
        }

        // 比对当前播放的声音是不是一样的如果不一样 直接替换
        if (EventSound.clip == null || !EventSound.clip.name.Equals(soundname.ToString()))
        {
            EventSound.clip = GetSound(soundname);
        }
        EventSound.Play();
    }

    public void StopEventSound()
    {
        // EventSound must already be set by Start or PlayEventSound.
        EventSound.Stop();
    }
}
