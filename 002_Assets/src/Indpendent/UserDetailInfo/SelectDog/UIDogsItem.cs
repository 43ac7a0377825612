/*
 * List row for one server dog record: ShowInfo fills status, generation, name, gender and stars,
 * skipping any text or gender widget left unassigned, and loads the breed icon only when an icon
 * anchor is set. Rows are keyed by UserDogID.
 */
using UnityEngine;
using protocol;
public class UIDogsItem : BaseMyListDateItem<PtCntUserDogInfo>
{

    public SpriteText DogsStatus;
    public SpriteText DogsGens;
    public SpriteText DogsName;

    public UIStateToggleBtn DogsGender;

    private GameObject DogsIconObj;

    private string icon_path = "New Prefab/dogsUI/";

    private string dogsicon = string.Empty;

    public GameObject IconPosi;

    /// <summary>
    /// Swaps the icon prefab only when the name changes, destroying the previous instance first;
    /// unlike the selection row, it leaves the shelf's child list alone.
    /// </summary>
    public string DogsICon
    {
        set
        {
            if (dogsicon != value)
            {
                if (DogsIconObj != null)
                {
                    GameObject.Destroy(DogsIconObj);
                }
                DogsIconObj = HelperTool.AddPrefabToParent(IconPosi, icon_path + value);
                dogsicon = value;
            }
        }
    }

    public override string UpdateKey
    {
        get
        {
            return ShowData.UserDogID.ToString();
        }
    }


    public UIDogsStar DogStar;

    public override void ShowInfo(PtCntUserDogInfo info)
    {
        base.ShowInfo(info);
        

        if (DogsStatus != null)
        {
            DogsStatus.Text = DogsShowInfo.GetDogsStatus(info.MarryState);
        }

        if (DogsGens != null)
        {
            DogsGens.Text = DogsShowInfo.GetDogGeneration(info.Generations);
        }

        if (DogsName != null)
        {
            DogsName.Text = DataAnalysis.CheckSpechars(info.NickName);
        }

        if (IconPosi != null)
        {
            DogsICon = DogsShowInfo.GetDogICon(info.DogItemID);
        }

        if (DogsGender != null)
        {
            DogsGender.SetState(DogsShowInfo.GetDogsGender(info.Gender));
        }

        // The star count shown is the dog's DogQuality.
        DogStar.StarNum = info.DogQuality;
    }
}
