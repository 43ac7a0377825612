/*
 * Spawns a named object when the state starts and destroys it when the state ends. Update always
 * returns true, so the object lasts until End is called.
 */
using UnityEngine;
using System.Xml;

public class BehaviourSpecialAnim : BehaviourInterface
{
    public GameObject mAnim;

    public string name;

    public void LoadXML(XmlElement element)
    {
        XmlNodeList childNodes = element.ChildNodes;
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "object")
            {
                this.name = xmlElement.GetAttribute("name");
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        this.mAnim = HelperTool.NewGameObject(this.name);
        // An object named "sleep(Clone)" is handed to the owner's AllPetManager as mSleepPS. Any
        // other object is placed 0.9 units above the head bone of
        // newGameMain.instance.selectPetModel, not of owner, and turned to face the main camera.
        if (this.mAnim.name != "sleep(Clone)")
        {
            Vector3 position = newGameMain.instance.selectPetModel.transform.Find("Null/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Neck1/Bip01 Head").position;
            position.y += 0.9f;
            this.mAnim.transform.position = position;
            this.mAnim.transform.LookAt(Camera.main.transform);
        }
        else
        {
            AllPetManager component = owner.GetComponent<AllPetManager>();
            component.mSleepPS = this.mAnim;
        }
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public bool Update(GameObject owner)
    {
        return true;
    }
    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        // DestroyImmediate removes the object within this call rather than at the end of the
        // frame.
        UnityEngine.Object.DestroyImmediate(this.mAnim);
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

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourSpecialAnim behaviourSpecialAnim = new BehaviourSpecialAnim();
        // Only the object name is copied, so each instance spawns and destroys its own object.
        behaviourSpecialAnim.name = this.name;
        return behaviourSpecialAnim;
    }
}
