/*
 * Shows another player's profile. Show takes a PlayerLShowInfo, fills the player panel, and lists
 * that player's dogs as not the viewer's own. ViemDogsMiniInfo pops up a small stat bar for one
 * dog. The bar lives in a static field, so one bar is shared across instances, and Hide clears it
 * before the panel closes.
 */
using UnityEngine;
using protocol;

public class RoleDetailInfo : BaseUIContent 
{
    private static RoleDetailInfo sInstance;
    public static RoleDetailInfo instance
    {
        get
        {
            // Until Start has cached the component, this searches the scene by object name; it
            // returns null if no such object exists.
            if (sInstance == null)
            {
                GameObject temp = GameObject.Find("RoleDetailInfo"); 
                if (temp != null)
                {
                    sInstance = temp.GetComponent<RoleDetailInfo>();                
                }
            }
            return sInstance;
        }
    }

    public SpriteText VisitBtnText;

    public SpriteText AddBtnText;

    public UIPlayerDetailInfo PlayerDetailInfo;

    public UIPlayerSceneDogInfo SceneDogUI;

    public static DogsMiniHangBar ViewMoreBar = null;
    protected override void Start()
    {
        sInstance = this;
        VisitBtnText.Text = DogsGameDefines.Visit_Btn_Show_Text;
        AddBtnText.Text = DogsGameDefines.AddFriend_Btn_Show_Text;
        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        // mood must be a PlayerLShowInfo; any other type throws InvalidCastException.
        PlayerLShowInfo content = (PlayerLShowInfo)mood;

        PlayerDetailInfo.ShowInfo(content);
        SceneDogUI.IsSelf = false;
        SceneDogUI.ShowInfo(content.info.DogList);
    }

    public override void Hide(object mood)
    {
        if (ViewMoreBar != null && !ViewMoreBar.IsClear)
        {
            ViewMoreBar.Clear();
        }
        base.Hide(mood);
    }

    public void ViemDogsMiniInfo(PtCntUserDogInfo ShowData, Transform obj)
    {
        // Reuses the shared bar unless none exists yet or it was cleared, for example by Hide.
        if (ViewMoreBar == null || ViewMoreBar.IsClear )
        {
            ViewMoreBar = DogsMiniHangBar.NewCube();
        }
        // The bar text has four lines: charm, attack, stamina and motion count.
        ViewMoreBar.ShowCube(obj, ShowData.C_Charm.ToString() + "\n" + DogsShowInfo.GetDogAttack(ShowData) + "\n" + ShowData.C_Stamina.ToString() + "\n" + DogsActionInfo.GetDogsMotionNum(ShowData.MotionList).ToString());
        ViewMoreBar.DogsCharacterValue.Text = DogsShowInfo.GetDogCharacterName(ShowData.Traits1);
    }
}
