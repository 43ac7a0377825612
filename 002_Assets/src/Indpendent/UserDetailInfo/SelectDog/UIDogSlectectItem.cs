/*
 * Defines list rows and sort orders for dog screens. UIDogSlectectItem draws one DogSelectInfo
 * with a toggle that moves the dog in or out, wired to UIPlayerSelectDog, and DogSelectInfo
 * carries the row data plus a link back to that toggle. The two comparers order server dog records
 * and selection rows, best first. UIDogsCollectionItem and DogConllectInfo build the collection
 * view: every configured breed becomes an entry, shown with its icon if owned or a placeholder if
 * not, and a count text reports owned over total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIDogSlectectItem : BaseMyListDateItem<DogSelectInfo>
{
    public SpriteText DogsStatus;

    public SpriteText DogsGens;

    public SpriteText DogsName;

    public SpriteText DogsMotionNum;

    public SpriteText DogsCharacter;

    private GameObject DogsIconObj;

    private string dogsicon = string.Empty;
    /// <summary>
    /// Rebuilds the icon only when the name changes: the old instance is taken off the shelf and
    /// destroyed, then the prefab at icon_path plus the name is placed under IconPosi and
    /// registered with the shelf.
    /// </summary>
    public string DogsICon
    {
        set
        {
            if (dogsicon != value)
            {
                if (DogsIconObj != null)
                {
                    BelongShelf.RemoveChild(DogsIconObj);
                    GameObject.Destroy(DogsIconObj);
                }
                DogsIconObj = HelperTool.AddPrefabToParent(IconPosi, icon_path + value);
                BelongShelf.AddChild(DogsIconObj);
                dogsicon = value;
            }
        }
    }

    public UIStateToggleBtn DogsGender;

    private string icon_path = "New Prefab/dogsUI/";

    public UIStateToggleBtn lockbtn;

    public UIDogsStar DogStar;

    public GameObject IconPosi;

    private List<DogSelectInfo> dogdetaillist = new List<DogSelectInfo>();


    private List<DogSelectInfo> dogselectlist = new List<DogSelectInfo>();

    private bool IsStart = false;

    /// <summary>
    /// Rows are keyed by dog id; a row with no data yet returns an empty key.
    /// </summary>
    public override string UpdateKey
    {
        get
        {
            if (ShowData == null)
            {
                return string.Empty;
            }
            return ShowData.dogid.ToString();
        }
    }

    /// <summary>
    /// IsStart lets ShowInfo run this before Unity does without wiring the toggle twice; if
    /// UIPlayerSelectDog has no instance, the toggle gets no handler.
    /// </summary>
    void Start()
    {
        if (IsStart)
        {
            return;
        }
        IsStart = true;
        if (UIPlayerSelectDog.instance != null)
        {
            lockbtn.SetValueChangedDelegate(UIPlayerSelectDog.instance.SelectDogToggleManager);
        }
    }


    public override void ShowInfo(DogSelectInfo info)
    {
        lockbtn.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
        // Activates every ancestor of the toggle up to the root, so the row shows even when a
        // parent was disabled.
        for (Transform tran = lockbtn.transform.parent; tran != null; tran = tran.parent)
        {
            tran.gameObject.SetActive(true);
        }
        this.gameObject.SetActive(true);
        if (!IsStart)
        {
            Start();
        }
        if (DogsStatus != null)
        {
            DogsStatus.Text = DogsShowInfo.GetDogsStatus(info.marrystate);
        }
        if (DogsGens != null)
        {
            DogsGens.Text = DogsShowInfo.GetDogGeneration(info.genartion);
        }
        if (DogsName != null)
        {
            DogsName.Text = DataAnalysis.CheckSpechars(info.dogname);
        }
        DogsICon = info.icon;
        DogsGender.gameObject.SetActive(true);
        if (DogsGender != null)
        {           
            DogsGender.SetState(DogsShowInfo.GetDogsGender(info.gender));
        }
        DogStar.StarNum = info.stars;
        DogsMotionNum.Text = info.motionnum + DogsGameDefines.ActionWord;
        DogsCharacter.Text = DogsShowInfo.GetDogCharacterName(info.character);
            // Storing the toggle on the data lets code holding a DogSelectInfo reach its row's
            // button.
            info.btn = lockbtn;
            // State 0 shows toggle state 0 with the take-inside word; any other state shows state
            // 1 with the put-out word. The object name mirrors this as "0" or "1".
            if (info.state == 0)
            {
                lockbtn.SetState(0);
                lockbtn.name = "0";
                lockbtn.Text = DogsGameDefines.TakeInsideWord;
            }
            else
            {
                lockbtn.SetState(1);
                lockbtn.name = "1";
                lockbtn.Text = DogsGameDefines.PutOutWord;
            }
            lockbtn.Data = info.dogid;

            // Outside the home scene the toggle is disabled, so the row can only be viewed.
            if (newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
            {

                lockbtn.controlIsEnabled = false;
            }

    
        
    }
    
}

/// <summary>
/// Row data for the selection list; in ShowInfo, state 0 versus nonzero picks the toggle's two
/// states.
/// </summary>
public class DogSelectInfo
{
    public int dogid;

    public byte state;

    public byte marrystate;

    public string dogname;

    public byte gender;

    public string icon;

    public int genartion;

    public int stars ;

    public int motionnum;

    public byte character;

    public UIStateToggleBtn btn;
}
/// <summary>
/// Orders PtCntUserDogInfo records in this sequence: dogs with a nonzero FightOrd first, in
/// ascending order, with zero last; then lower State; then higher DogQuality, higher Generations
/// and more motions. Records equal on all of these give 0. Example: FightOrd 0 against 2 returns 1,
/// so the dog with 2 sorts ahead.
/// </summary>
public class DogInfo_Compare : IComparer
{

    #region IComparer 成员

    public int Compare(object a, object b)
    {
        // Both arguments must be PtCntUserDogInfo; other types throw InvalidCastException.
        PtCntUserDogInfo info1 = (PtCntUserDogInfo)a;

        PtCntUserDogInfo info2 = (PtCntUserDogInfo)b;

        //判断是否参加狗狗赛跑
        if (info1.FightOrd != info2.FightOrd )
        {

            if (info1.FightOrd == 0)
            {
                return 1;
            }

            if (info2.FightOrd == 0)
            {
                return -1;
            }

            if (info1.FightOrd < info2.FightOrd)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }


        if (info1.State != info2.State)
        {
            if (info1.State < info2.State)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        
        if (info1.DogQuality != info2.DogQuality)
        {

            if (info1.DogQuality > info2.DogQuality)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        //判断狗的代数
        if (info1.Generations != info2.Generations)
        {

            if (info1.Generations > info2.Generations)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        //根据动作多少来判定
        if (DogsActionInfo.GetDogsMotionNum(info1.MotionList ) != DogsActionInfo.GetDogsMotionNum(info2.MotionList ))
        {

            if (DogsActionInfo.GetDogsMotionNum(info1.MotionList) > DogsActionInfo.GetDogsMotionNum(info2.MotionList))
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        return 0;
    }
    #endregion
}

/// <summary>
/// Sorts selection rows by stars, then generation, then motion count, each descending; for example,
/// 3 stars beats 2 whatever the generations.
/// </summary>
public class SelectDog_COMPARE : IComparer<DogSelectInfo>
{

    #region IComparer<DogSelectInfo> 成员

    public int Compare(DogSelectInfo x, DogSelectInfo y)
    {
        if (x.stars != y.stars)
        {
            if (x.stars > y.stars)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        if (x.genartion != y.genartion)
        {

            if (x.genartion > y.genartion)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }


        //根据动作多少来判定
        if (x.motionnum != y.motionnum)
        {

            if (x.motionnum > y.motionnum)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        return 0;
    }


    #endregion
}




/// <summary>
/// Collection grid cell showing a breed name and its icon, with the same rebuild-on-change icon
/// handling as the selection row.
/// </summary>
public class UIDogsCollectionItem : BaseMyListDateItem<DogConllectInfo>
{
    public GameObject IconPosi;
    public string DogsICon
    {
        set
        {
            if (dogsicon != value)
            {
                if (DogsIconObj != null)
                {
                    BelongShelf.RemoveChild(DogsIconObj);
                    GameObject.Destroy(DogsIconObj);
                }
                DogsIconObj = HelperTool.AddPrefabToParent(IconPosi, icon_path + value);
                BelongShelf.AddChild(DogsIconObj);
                dogsicon = value;
            }
        }
    }

    private GameObject DogsIconObj;

    private string icon_path = "New Prefab/dogsUI/";

    private string dogsicon = string.Empty;

    public SpriteText DogsName;

    public override void ShowInfo(DogConllectInfo info)
    {
        base.ShowInfo(info);
        DogsICon = info.DogsIcon;
        DogsName.Text = info.DogsName;
    }
}

public class DogConllectInfo
{
    public string DogsName;

    public string DogsIcon;

    /// <summary>
    /// Builds one entry per configured breed in DogDict's enumeration order. A breed counts as
    /// owned when the decimal text of its DogItemID occurs anywhere in OnceHasDogBreeds, which must
    /// not be null.
    /// </summary>
    public static List<DogConllectInfo> CalCollectList(string OnceHasDogBreeds)
    {
        List<DogConllectInfo> infolist = new List<DogConllectInfo>();
        foreach (DogsInfoConfig.DogInfo dogsinfo in DogsInfoConfig.instance.DogDict.Values)
        {
            DogConllectInfo info = new DogConllectInfo();
            info.DogsName = dogsinfo.Describe;
            if (OnceHasDogBreeds.Contains(dogsinfo.DogItemID.ToString()))
            {
                info.DogsIcon = dogsinfo.Icon;
            }
            else
            {
                // Breeds not yet owned get the placeholder icon name, which GetCollectDogNum later
                // subtracts from the total.
                info.DogsIcon = "UnKnowDog";
            }
            infolist.Add(info);
        }
        return infolist;
    }

    /// <summary>
    /// Counts owned entries as the total minus the entries with the placeholder icon.
    /// </summary>
    private static int GetCollectDogNum (List<DogConllectInfo> dogcollectlist)
    {
        int num = dogcollectlist.Count;
        for (int i = 0 ; i < dogcollectlist.Count ; i ++ )
        {
            if (dogcollectlist[i].DogsIcon .Equals ("UnKnowDog") )
            {
                num--;
            }
        }
        return num;
    }


    /// <summary>
    /// Example: 10 breeds, 3 of which still show the placeholder, give "7/10".
    /// </summary>
    public static string GetCollectDogShowText(List<DogConllectInfo> dogcollectlist)
    {
        return string.Concat(GetCollectDogNum(dogcollectlist), "/", dogcollectlist.Count);
    }

}
