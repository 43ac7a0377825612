/*
 * Holds the sound name read from a behaviour's XML node. Its runtime hooks do no work, and Update
 * returns true on every call. Create returns a new instance without the loaded name.
 */
using UnityEngine;
using System.Xml;


// play music behavior node data implementation 
public class BehaviourPlaySound : BehaviourInterface 
{
    // music playback
    private string  mSoundName;


    // loads the sound name from the xml node
    public void LoadXML(XmlElement element)
    {
        // Reads the name attribute of each child element named "sound". With several such elements
        // the last one wins; with none, mSoundName stays null.
        XmlNodeList list = element.ChildNodes;
        for (int i = 0; i < list.Count; ++i)
        {
            XmlElement state = list[i] as XmlElement;
            if (state != null && state.Name == "sound")
            {
                mSoundName = state.GetAttribute("name");
            }

        }
    }

    public void Start(GameObject owner)
    {
    }

    public bool Update(GameObject owner)
    {
        return true;
    }

   public void End(GameObject owner)
    {
        
    }

    public void LateUpdate(GameObject owner)
    {
    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
    }
    public void SetStartInfo(bool flag)
    {
    }
    public void SendMessage(StateMessageData data)
    {
    }
    /// <summary>
    /// The returned object starts with no sound name, because mSoundName is not copied from this
    /// loaded instance.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
         BehaviourPlaySound newBehaviourPlaySound = new BehaviourPlaySound();
        return newBehaviourPlaySound;
    }


}
