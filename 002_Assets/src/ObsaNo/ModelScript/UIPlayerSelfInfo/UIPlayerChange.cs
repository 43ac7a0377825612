/*
 * Drives the profile-editing panel. It fills the birthday, nickname, city, signature, gender and
 * photo fields from the stored player info, checks typed birthday digits as they arrive, and on
 * confirm sends only what changed. Show rebuilds the photo component and refreshes the fields, and
 * OnRefresh caches year, month and day for the birthday checks and the info request. Confirming
 * queues CommitInfoChange, which sets three change flags and then calls CheckChangeCommit
 * repeatedly, each call handling one pending change in the order photo, other info, name, and
 * finally a return to the detail page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;
public class UIPlayerChange : MyDataContent<PlayerLShowInfo>
{
    public PlayerLShowInfo CurPlayerShowInfo
    {
        get
        {
            // Read on each access, so commit-time comparisons use the stored values as they are
            // then, not those from when the panel opened.
            return InfoExChange.instance.CurPlayerShowInfo;
        }
    }

    public MyTextField ChangeBirthday_Year;

    public MyTextField ChangeBirthday_Month;

    public MyTextField ChangeBirthday_Day;
    //美意犬签名
    public MyTextField ChangePlayerSignature;

    public MyTextField ChangeNickname;

    public MyTextField ChangeCity;

    public SimpleSprite playerchangephoto;
    public GameObject ChangeRoleImageObj;


    public UITextField ChangeGender;

    /// <summary>
    /// Static, so every instance shares it; Start and Show reset it to false, and a photo is
    /// uploaded at commit only while it is true.
    /// </summary>
    public static bool isChangePhoto = false;
    public Transform PlentyTextObject;


    protected override void Start()
    {
        isChangePhoto = false;
        ChangePlayerSignature.txt_fl.maxLength = 20;
        ChangeCity.Max_Word_Count = 14;

        // Each birthday check returns the text unchanged when valid and an empty string otherwise.
        ChangeBirthday_Year.AddCheckCharDele(MyYearTextFieldCheck);
        ChangeBirthday_Month.AddCheckCharDele(MyMonthTextFieldCheck);
        ChangeBirthday_Day.AddCheckCharDele(MyDataTextFieldCheck);
        // Gender is not typed; PlayerDetailChangePlayerGender toggles it and the Change_Gender
        // setter shows it.
        ChangeGender.controlIsEnabled = false;
        PlentyTextObject.FindChild("nickname_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.NickName_Show_Text;
        PlentyTextObject.FindChild("gender_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Gender_Show_Text;
        PlentyTextObject.FindChild("city_show_context_2").GetComponent<SpriteText>().Text = DogsGameDefines.City_Show_Text;
        PlentyTextObject.FindChild("changeicon_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Change_PlayerIcon_Show_Text;
        PlentyTextObject.FindChild("birth_show_context_2").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
        PlentyTextObject.FindChild("changesignatur_show_context").GetComponent<SpriteText>().Text = DogsGameDefines.Signature_Show_Text;
        PlentyTextObject.FindChild("GreenBtn_Player_Text").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultTitile;
        base.Start();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        UIPlayerChange.isChangePhoto = false;
        // A fresh TakePhoto is attached each time the panel opens; commit reads its roleImageInfo
        // and UpdateUserImage calls its FinishedClipImage.
        TakePhoto c_p = ChangeRoleImageObj.GetComponent<TakePhoto>();
        if (c_p != null)
        {
            UnityEngine.Object.Destroy(c_p);
        }
        ChangeRoleImageObj.AddComponent<TakePhoto>();
        ResetPlayerImage();
        this.SetRefresh(CurPlayerShowInfo);
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        if (ShowData == null)
        {
            return;
        }
        ChangeBirthday_Year.Text = ShowData.PlayerBirthday.Year.ToString();
        ChangeBirthday_Month.Text = ShowData.PlayerBirthday.Month.ToString();
        ChangeBirthday_Day.Text = ShowData.PlayerBirthday.Day.ToString();
        ChangePlayerSignature.Text = ShowData.PlayerSign;
        ChangeNickname.Text = ShowData.PlayerName;
        ChangeCity.Text = ShowData.info.City.ToString();
        // Assigning through the property also updates the gender label.
        Change_Gender = ShowData.info.Gender;
        // Caches the stored birthday so the day and month checks and CheckDay start from a valid
        // year and month before anything is typed.
        year = ShowData.PlayerBirthday.Year;
        month = ShowData.PlayerBirthday.Month;
        day = ShowData.PlayerBirthday.Day;
    }

    private struct ChangeInfoData
    {
        public string nickname;
        public byte gender;
        public string B_Type;
        public int birth_date;
        public int birth_month;
        public int birth_year;
        public string city;
        public string siganture;
    }

    private ChangeInfoData changerplayerinfo;

    private byte change_gender;

    private string[] ChangeBType_ShowText = new string[4];

    /// <summary>
    /// 确认更改时候选择的性别
    /// </summary>
    private byte Change_Gender
    {
        get
        {
            return change_gender; ;
        }
        set
        {
            change_gender = value;
            // A value of 1 shows the male text; any other value, including 0, shows the female
            // text.
            ChangeGender.Text = (value == 1) ? DogsGameDefines.Attribute_Male_SHOW_Text : DogsGameDefines.Attribute_Female_SHOW_Text;
        }
    }

    private void ResetPlayerImage()
    {
        List<SimpleSprite> simple = new List<SimpleSprite>();
        simple.Add(playerchangephoto);
        // Loads the player's current icon from GameData into the single preview sprite at 89 by
        // 89.
        LoadPhotoManager.instance.ApplyPhoto(GameData.instance.PlayerPhotoApplyID, GameData.instance.RoleInfo.Icon, simple, 89, 89, GameData.instance.RoleInfo.Gender);
    }

    private bool isinfosame = true;

    private bool isnamesame = true;

    private bool isphtotosame = true;
    /// <summary>
    /// Calls CheckChangeCommit up to four times, with each later call made only while data.IsSucess
    /// holds. Example: if the photo and name changed, call one uploads the photo; call two skips
    /// the now-cleared photo flag and the unchanged info and either sends the rename or offers a
    /// purchase; if the rename was sent, call three returns to the detail page.
    /// </summary>
    private IEnumerable<bool> CommitInfoChange(MyRequestChecker data)
    {
        ChangePlayerInfoChangeCheck();
        yield return CheckChangeCommit();

        if (data.IsSucess)
        {
            yield return CheckChangeCommit();
        }

        if (data.IsSucess)
        {
            yield return CheckChangeCommit();
        }

        if (data.IsSucess)
        {
            yield return CheckChangeCommit();
        }

        yield return true;
    }

    /// <summary>
    /// Handles the first pending change and clears its flag so the next call moves on. It returns
    /// false after sending an upload or request, and true after offering a purchase or leaving the
    /// panel.
    /// </summary>
    private bool CheckChangeCommit()
    {
        if (!isphtotosame)
        {
            isphtotosame = !isphtotosame;
            // Outside Android and iOS, or with no new photo, no upload is made, but the flag is
            // still cleared and false is returned.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (isChangePhoto)
                {
                    WWW ss = ChangeRoleImageObj.GetComponent<TakePhoto>().roleImageInfo;
                    NetControl.instance.netbase.ApplyUploadPhoto(ss);
                    
                }
            }
            return false;
        }
        if (!isinfosame)
        {
            isinfosame = true;
            ContinueChangeRoleInfoAfterSetName();
            return false;
        }

        if (!isnamesame)
        {
            isnamesame = true;
            //检查是否有相关的道具
            if (MyExceptionManager.instance.HasToolInPackage(SpecialTool.PlayerNameCard))
            {
                //如果背包中有更改玩家名字卡，则直接使用
                NetControl.instance.netbase.IChangeMyRoleName(DataAnalysis.CheckSpechars(ChangeNickname.Text));
                // A name card in the package means the rename request is sent directly with the
                // filtered nickname.
                return false;
            }
            else
            {
                //如果背包中没有更改玩家的前的话，提示玩家并且提供购买窗口
                string content = DogsGameDefines.ChangeUserContent_NoChangeNameCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99014));
                
                // Without a card, "XX" in the prompt is replaced by the price of item 99014, a
                // cash purchase of it is offered, and no rename is sent.
                UseORBuyGoodsByID.BuyGoodsByID(99014 , content, EnumMoneyType.EMT_Cash);
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeNameNeedCard);
                return true;
            }

        }

        // Reached only when the photo, info and name are all unchanged or already handled.
        BackToMainPage();
        return true;
    }


    /// <summary>
    /// Rebuilds the three flags from scratch. A blank field is first refilled from the stored info,
    /// so leaving it empty counts as no change.
    /// </summary>
    void ChangePlayerInfoChangeCheck()
    {
        //检查是否修改了其余的信息
        isinfosame = true;
        isnamesame = true;

        //检查是否修改了玩家的图片 
        isphtotosame = (!isChangePhoto);

        //昵称检查
        if (ChangeNickname.Text.Length < 1)
        {
            ChangeNickname.Text = CurPlayerShowInfo.PlayerName;
        }

        // Nickname, city and signature are compared after CheckSpechars.
        if (DataAnalysis.CheckSpechars(ChangeNickname.Text) != CurPlayerShowInfo.PlayerName)
        {
            isnamesame = false;
        }

        //出生年检查
        if (ChangeBirthday_Year.Text.Length < 1)
        {
            ChangeBirthday_Year.Text = CurPlayerShowInfo.PlayerBirthday.Year.ToString();
        }
        // Birthday parts are compared as raw text against the stored numbers, so "03" against a
        // stored 3 counts as a change.
        if (ChangeBirthday_Year.Text != CurPlayerShowInfo.PlayerBirthday.Year.ToString())
        {
            isinfosame = false;
        }

        //出生月检查
        if (ChangeBirthday_Month.Text.Length < 1)
        {
            ChangeBirthday_Month.Text = CurPlayerShowInfo.PlayerBirthday.Month.ToString();
        }
        if (ChangeBirthday_Month.Text != CurPlayerShowInfo.PlayerBirthday.Month.ToString())
        {
            isinfosame = false;
        }

        //出生日检查
        if (ChangeBirthday_Day.Text.Length < 1)
        {
            ChangeBirthday_Day.Text = CurPlayerShowInfo.PlayerBirthday.Day.ToString();
        }

        if (ChangeBirthday_Day.Text != CurPlayerShowInfo.PlayerBirthday.Day.ToString())
        {
            isinfosame = false;
        }

        // Gender is compared with ShowData, not CurPlayerShowInfo.
        if (!PlayerShowInfo.CheckIsGenderSame(Change_Gender, ShowData.info.Gender))
        {
            isinfosame = false;
        }

        //检查城市
        if (DataAnalysis.CheckSpechars(ChangeCity.Text).Length < 1)
        {
            ChangeCity.Text = CurPlayerShowInfo.info.City;
        }

        if (DataAnalysis.CheckSpechars(ChangeCity.Text) != CurPlayerShowInfo.info.City)
        {
            isinfosame = false;
        }
        //检查签章
        if (DataAnalysis.CheckSpechars(ChangePlayerSignature.Text).Length < 1)
        {
            ChangePlayerSignature.Text = CurPlayerShowInfo.info.Signature;
        }

        if (DataAnalysis.CheckSpechars(ChangePlayerSignature.Text) != CurPlayerShowInfo.info.Signature)
        {
            isinfosame = false;
        }
    }

    void BackToMainPage()
    {
        BaseUIContent.SelectOne("UIPlayerDetail", 0);
    }

    /// <summary>
    /// Birthday parts as validated so far; the info request sends month and day from here but the
    /// year from the text field.
    /// </summary>
    int year;
    int month;
    int day;

    
    
         
    public void ContinueChangeRoleInfoAfterSetName()
    {
        PtUserRoleModifyInfo info = new PtUserRoleModifyInfo();

        // Month and day are zero-padded to two digits, so year text "1990" with month 3 and day 7
        // gives "1990-03-07".
        info.Birthday = ChangeBirthday_Year.Text + "-" + month.ToString("D2") + "-" + day.ToString("D2");
        info.Gender = Change_Gender;
        info.Country = GameData.instance.RoleInfo.Country;
        info.Signature = ChangePlayerSignature.Text;
        info.City = ChangeCity.Text;
        // Signature and city go out as typed, without CheckSpechars.
        NetControl.instance.netbase.IModifyMyRoleInfo(info);
    }


    public void ClickChangeInfoCommted(IUIObject obj)
    {        
        // The commit runs through MyRequestChecker rather than at once, and the checker's IsSucess
        // gates each later step.
        MyRequestChecker.AddOneRequest(CommitInfoChange);
    }

    public void PlayerDetailChangePlayerGender(IUIObject btn)
    {
        // Switches between 1 and 2; any value other than 1, including 0, becomes 1.
        if (Change_Gender == 1)
        {
            Change_Gender = 2;
        }
        else
        {
            Change_Gender = 1;
        }
    }

    private string MyDataTextFieldCheck(string str)
    {
        string result = str;
        int day_num = -1;
        int.TryParse(str, out day_num);
        // Requires the cached year and month to be valid for DateTime.DaysInMonth; OnRefresh and
        // the other checks set them.
        int total_day = DateTime.DaysInMonth(year, month);
        // Text that cannot be parsed leaves 0 and is rejected. Example: with year 2001 and month
        // 2, "30" exceeds 28, so the field clears and day falls back to the stored day.
        if (day_num <= 0 || day_num > total_day)
        {
            result = string.Empty;
            day_num = CurPlayerShowInfo.PlayerBirthday.Day;
        }
        day = day_num;
        return result;
    }

    private string MyMonthTextFieldCheck(string str)
    {
        int int_month = -1;
        // Text that cannot be parsed gives 0 and is rejected; on rejection the cached month keeps
        // its previous value.
        int.TryParse(str, out int_month);
        string result = str;
        if (int_month > 0 && int_month <= 12)
        {
            month = int_month;
            CheckDay();
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    private string MyYearTextFieldCheck(string str)
    {
        string result = str;
        int int_year = -1;
        int int_year2 = -1;
        
        // Partial input is padded to its smallest and largest four-digit completions: "19" gives
        // 1900 and 1999, so it passes if the current year is after 1900 and sets year to 1900,
        // while "18" gives at most 1899 and is cleared.
        int.TryParse(str.PadRight(4, '0'), out int_year);
        int.TryParse(str.PadRight(4, '9'), out int_year2);
        if (int_year2 > 1900 && int_year < GameTimeManager.instance.Local_Time.Year)
        {
            
            year = int_year;
            CheckDay();
            
        }
        else
        {
            result = string.Empty;
        }

        return result;
    }

    private void CheckDay()
    {
        // Falls back to a limit of 1 when year or month is not positive. Example: day 31 with
        // month changed to 4 in 2001 is lowered to 30 and written back to the day field.
        int TopDay = 1;
        if (year > 0 && month > 0)
        {
            TopDay = DateTime.DaysInMonth(year, month);
        }
        if (day > TopDay)
        {
            day = TopDay;
            ChangeBirthday_Day.Text = TopDay.ToString();
        }

    }
    #region 图片裁剪
    public void UpdateUserImage()
    {
        // Ends clipping on the TakePhoto that Show attached.
        ChangeRoleImageObj.GetComponent<TakePhoto>().FinishedClipImage();
    }

    #endregion
}
