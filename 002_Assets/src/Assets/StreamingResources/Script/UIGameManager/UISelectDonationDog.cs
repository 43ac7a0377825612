/*
 * Lets the player choose dogs from their own list to give up for the current donation state, then
 * submits them. OpSelectDestroyDog stores the state, shows the current totals and opens this panel
 * inside the shared L2 window. Cards are laid out six per page in two rows of three.
 * CreateDogsListInfo builds up to two pages, and SelectDogsListAutoAdd adds one more page whenever
 * the scroll list asks for it, with DogsList_Index carrying the next position between calls.
 * Toggling a card runs Select_DonationDog, which fills DonationDogsList. ComfirmClick then queues
 * CommitDogsDestroy, which sends one request per chosen dog.
 */
using protocol;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class UISelectDonationDog : UIPlayerDonationItem
{
    public MyScrollList SlectDonationDogsList;
    public MyPrefabObj DogsCard;
    public MyPrefabObj DogsCardBG;

    public SpriteText ComfirmBtnText;
    public SpriteText CancelBtnText;

    /// <summary>
    /// The next list slot to fill, shared by both page builders. After the last dog, padding pushes
    /// it on to the next multiple of 6, so it can end up larger than DogList.Count.
    /// </summary>
    private int DogsList_Index;
    /// <summary>
    /// Horizontal gap between cards. Each row starts at x = -230, so the three columns sit at -230,
    /// 0 and 230.
    /// </summary>
    private int DogsListDistance = 230;

    /// <summary>
    /// The last toggled button and its dog are kept here because the two high-quality confirm and
    /// cancel callbacks take no arguments and need to know which card they act on.
    /// </summary>
    private UIStateToggleBtn btn;
    private protocol.PtCntUserDogInfo doginfo;

    /// <summary>
    /// Keyed by UserDogID, so the same dog cannot be counted twice.
    /// </summary>
    private Dictionary<int, protocol.PtCntUserDogInfo> DonationDogsList =
            new Dictionary<int, protocol.PtCntUserDogInfo>();

    public protocol.PtCntUserSelfInfo DonationInfo
    {
        get
        {
            return GameData.instance.RoleSelfInfo;
        }
    }

    private protocol.PtCntUserDogList DogList
    {
        get
        {
            return GameData.instance.RoleInfo.DogList;
        }
    }

    private void Start()
    {
        ComfirmBtnText.Text = DogsGameDefines.UINoteDefaultComfirmTitile;
        CancelBtnText.Text = DogsGameDefines.UINoteDefaultConcelTitile;

        // The scroll list calls SelectDogsListAutoAdd on release, which loads one further page if
        // any dogs remain.
        SlectDonationDogsList.SetReleaseUpdateDelegate(SelectDogsListAutoAdd);
    }

    public void OpSelectDestroyDog(DatonionDogState donationstate)
    {
        DonationState = donationstate;
        ShowInfo(DonationInfo);

        OpenSelectDonationDog();
    }

    private void OpenSelectDonationDog()
    {

        // If an L2 window is already showing, this panel opens as an extra window over it and
        // clears itself through the extra back callback. Otherwise it becomes the current window
        // and clears itself through the close callback.
        if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.ShowHideExtraWindow(true, this.gameObject);
            UIL2TypeWindow.instance.AddL2ExtraBackDele(ClearSelectDonationDog);

            UIL2TypeWindow.instance.SaveAndResetCurPanelInfo();

            UIL2TypeWindow.instance.ExtraShowName = DogsGameDefines.PlayerDetailTitile;
        }
        else
        {
            UIL2TypeWindow.instance.SetUpRadioButton();
            UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
            UIL2TypeWindow.instance.AddL2CloseDele(ClearSelectDonationDog);

            UIL2TypeWindow.instance.CurShowWindow = this.gameObject.GetComponent<UIPanel>();

            UIL2TypeWindow.instance.L2WindowShow();
        }
        CreateDogsListInfo();
        // Switched on only after the first pages exist, and switched off again in
        // ClearSelectDonationDog.
        SlectDonationDogsList.IsRefreshMood = true;
    }

    private void BackToDonation()
    {
        UIL2TypeWindow.instance.L2WindowClose();
        // Refreshes the donation item so it reflects any dogs given up.
        UIPlayerDonation.instance.UpdateDontionItem();
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
    }

    public void ClearSelectDonationDog()
    {
        // Empties the built pages and the selection so the next opening rebuilds from
        // DogsList_Index 0 with nothing chosen.
        SlectDonationDogsList.Mover_List.ClearList(true);

        SlectDonationDogsList.IsRefreshMood = false;
        DonationDogsList.Clear();

        BaseUIContent.SelectOne("DogsDonation");
    }


    /// <summary>
    /// Example with 8 dogs: dogs 0 to 2 sit at x -230/0/230 on row y=60 and dogs 3 to 5 on row
    /// y=-80. Page 0 is added when the index reaches 6. Dogs 6 and 7 start page 1, and the loop
    /// ends at index 8. Padding then places disabled slots 8 to 11 and adds page 1 at index 12.
    /// With no dogs, nothing is built.
    /// </summary>
    private void CreateDogsListInfo()
    {
        var posit = new Vector3(0, 0, 0);
        var pagelist = new UIListItemContainer[3];
        int pagenum = 0;

        for (DogsList_Index = 0; DogsList_Index < DogList.Count && pagenum < 2; )
        {
            // A multiple of 6 opens a new page at the top-left slot, and any other multiple of 3
            // moves to the second row.
            if (DogsList_Index % 6 == 0)
            {
                posit = new Vector3(-DogsListDistance, 60, -5);

                //page
                var page = new GameObject();
                page.name = (DogsList_Index / 6).ToString();

                pagelist[DogsList_Index / 6] = page.AddComponent<UIListItemContainer>();
            }
            else if (DogsList_Index % 3 == 0)
            {
                posit = new Vector3(-DogsListDistance, -80, -5);
            }

            CreatCard((protocol.PtCntUserDogInfo)DogList[DogsList_Index], pagelist[DogsList_Index / 6], posit);


            posit.x += DogsListDistance;
            DogsList_Index++;

            // A page is handed to the scroll list only once its sixth slot is filled.
            if (DogsList_Index % 6 == 0)
            {
                pagenum++;
                SlectDonationDogsList.Mover_List.AddItem(pagelist[(DogsList_Index - 1) / 6]);
            }
        }
        // Fewer than two full pages means the dogs ran out inside the loop, so the last page is
        // filled with disabled background slots up to six and then added. With 12 or more dogs the
        // loop stops at index 12, and later pages come from AddOneDogsListInfo.
        if (pagenum < 2)
        {
            while (DogsList_Index % 6 != 0)
            {
                UIStateToggleBtn signbtn = DogsCardBG.InstantiatePrefab().GetComponent<UIStateToggleBtn>();
                signbtn.SetState(1);
                signbtn.controlIsEnabled = false;

                if (DogsList_Index % 3 == 0 && DogsList_Index % 6 != 0)
                {
                    posit = new Vector3(-DogsListDistance, -80, -5);
                }
                signbtn.transform.parent = pagelist[DogsList_Index / 6].transform;
                signbtn.transform.localPosition = posit;
                DogsList_Index++;
                posit.x += DogsListDistance;

                if (DogsList_Index % 6 == 0)
                {
                    SlectDonationDogsList.Mover_List.AddItem(pagelist[(DogsList_Index - 1) / 6]);
                }
            }
        }
    }

    private void SelectDogsListAutoAdd()
    {
        // Only loads while dogs remain. Since padding always finishes at a page boundary, the
        // index stays at or past DogList.Count after the final page, and no further pages are
        // added.
        if (DogsList_Index < DogList.Count)
        {
            AddOneDogsListInfo();
        }
    }

    /// <summary>
    /// Builds exactly one page, starting at the top-left slot. This works because both builders
    /// leave DogsList_Index at a multiple of 6. Example with 13 dogs after the first two pages: dog
    /// 12 goes to slot (-230,60), and slots 13 to 17 are padded.
    /// </summary>
    private void AddOneDogsListInfo()
    {
        var posit = new Vector3(-DogsListDistance, 60, -5);
        // True while the page still has room; it is cleared once the sixth slot is filled.
        bool pagedone = true;


        //page
        var page = new GameObject();
        page.name = (DogsList_Index / 6).ToString();

        UIListItemContainer pagelist = page.AddComponent<UIListItemContainer>();

        while (DogsList_Index < DogList.Count && pagedone)
        {
            if (DogsList_Index % 6 != 0 && DogsList_Index % 3 == 0)
            {
                posit = new Vector3(-DogsListDistance, -80, -5);
            }

            CreatCard((protocol.PtCntUserDogInfo)DogList[DogsList_Index], pagelist, posit);

            posit.x += DogsListDistance;
            DogsList_Index++;

            if (DogsList_Index % 6 == 0)
            {
                pagedone = false;
            }
        }

        // Still true here means the dogs ran out before the page was full, so the remaining slots
        // get disabled backgrounds.
        if (pagedone)
        {
            while (DogsList_Index % 6 != 0)
            {
                UIStateToggleBtn signbtn = DogsCardBG.InstantiatePrefab().GetComponent<UIStateToggleBtn>();
                signbtn.SetState(1);
                signbtn.controlIsEnabled = false;

                if (DogsList_Index % 3 == 0 && DogsList_Index % 6 != 0)
                {
                    posit = new Vector3(-DogsListDistance, -80, -5);
                }
                signbtn.transform.parent = pagelist.transform;
                signbtn.transform.localPosition = posit;
                DogsList_Index++;
                posit.x += DogsListDistance;
            }
        }
        SlectDonationDogsList.Mover_List.AddItem(pagelist);
    }

    /// <summary>
    /// Instantiates a card from the prefab, finds its parts by child name, fills them from the
    /// dog's data and places the card on the given page at the given position.
    /// </summary>
    private void CreatCard(protocol.PtCntUserDogInfo doginfo, UIListItemContainer page, Vector3 posit)
    {
        var Dogscard = DogsCard.InstantiatePrefab();

        SpriteText DogsCardName = (SpriteText)HelperTool.FindChildGameObject(Dogscard.gameObject,
                                                                                    "DogsCardName").GetComponent("SpriteText");

        SpriteText DogsCardMarriage = (SpriteText)HelperTool.FindChildGameObject(Dogscard.gameObject,
                                                                            "DogsCardMarriage").GetComponent("SpriteText");
        SpriteText DogsCardGen = HelperTool.FindChildGameObject(Dogscard.gameObject, "DogsCardGen").GetComponent<SpriteText>();
           // The "X" in the template is replaced by the generation number.
           DogsCardGen.Text = DogsGameDefines.Gen_Show_Text.Replace("X", doginfo.Generations.ToString());

        UIStateToggleBtn tempButton = (UIStateToggleBtn)HelperTool.FindChildGameObject(Dogscard.gameObject,
                                                                         "Dogs Lock Btn").GetComponent("UIStateToggleBtn");
        UIRadioBtn gender = (UIRadioBtn)HelperTool.FindChildGameObject(Dogscard.gameObject,
                                                                            "ProfileDogs GenderIco").GetComponent("UIRadioBtn");

        UIDogsStar cardstars = HelperTool.FindChildGameObject(Dogscard.gameObject, "DogsStarBar").GetComponent<UIDogsStar>();
           cardstars.StarNum = doginfo.DogQuality;

        if (doginfo.MarryState == 0)
        {
            DogsCardMarriage.Text = DogsGameDefines.Attribute_Single_SHOW_Text;
        }
        else
        {
            DogsCardMarriage.Text = DogsGameDefines.Attribute_Married_SHOW_Text;
        }

        DogsCardName.text = doginfo.NickName;

        // The icon prefab path is built from C_Icon. If nothing loads, the card simply has no
        // icon.
        string icomstring = @"New Prefab/dogsUI/" + doginfo.C_Icon;
        Object comicon = Resources.Load(icomstring);
        if (comicon != null)
        {
            var instaniatecompet = (GameObject)Object.Instantiate(comicon);
            instaniatecompet.transform.parent = Dogscard.transform;
            instaniatecompet.transform.localPosition = new Vector3(-53, -3, -5);
        }

        if (doginfo.Gender == 1)
        {
            gender.Value = true;
        }
        else
        {
            gender.Value = false;
        }
        // Cards start in toggle state 1. Select_DonationDog treats state 0 as selected and state 1
        // as deselected.
        tempButton.SetToggleState(1);
        tempButton.SetValueChangedDelegate(Select_DonationDog);
        // The dog is stored on the button so the toggle handler can get it back from the clicked
        // object.
        tempButton.Data = doginfo;

        Dogscard.transform.parent = page.transform;
        Dogscard.transform.localPosition = posit;

        Dogscard.transform.gameObject.layer = 8;
    }

    /// <summary>
    /// On selection, checks run in order: State 0, married, wearing equipment, the count cap, then
    /// quality. Each rejection shows a message and puts the toggle back to 1. Deselection simply
    /// removes the dog.
    /// </summary>
    private void Select_DonationDog(IUIObject obj)
    {
        btn = (UIStateToggleBtn)obj;
        doginfo = (protocol.PtCntUserDogInfo)obj.Data;

        if (btn.StateNum == 0)
        {
            if (doginfo.State == 0)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsInScene);
                btn.SetToggleState(1);
                return;
            }

            if (doginfo.MarryState != 0)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CannotDonateMarryDog);
                btn.SetToggleState(1);
                return;
            }

            if (doginfo.EquipList.Count > 0)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsDonationWithoutCloth);
                btn.SetToggleState(1);
                return;
            }

            // Example with MaxDonationNum of 5 and 3 already counted for this state: a first pick
            // gives 3+0 < 5 and is allowed; with 2 already picked, 3+2 >= 5 and the pick is
            // refused.
            if (PlayerShowInfo.GetDestroyForCurBuffNum(DonationInfo, DonationState) + DonationDogsList.Count >= PlayerShowInfo.MaxDonationNum)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DonateNumLimited);
                btn.SetToggleState(1);
                return;
            }

            // A dog of quality 2 or more is not added yet. It waits for the two-button note:
            // confirm adds it, and cancel puts the toggle back to 1.
            if (doginfo.DogQuality >= 2)
            {
                var note = new UINoteWindow();
                note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
                note.UINoteWindowComFirmDele = ComfirmDonationHighQualityDog;
                note.UINoteWindowCancelDele = CancelDonationHighQuailtyDog;
                note.note1 = DogsGameDefines.ComfirmDonationHighStarDog.Replace("XX", doginfo.DogQuality.ToString());
                UINoteWindow.instance.AddOneShowToNoteList(note);
                return;
            }
            else
            {
                if (!DonationDogsList.ContainsKey(doginfo.UserDogID))
                {
                    DonationDogsList.Add(doginfo.UserDogID, doginfo);
                }
                SimTextShow();
                return;
            }
        }

        if (btn.StateNum == 1)
        {
            if (DonationDogsList.ContainsKey(doginfo.UserDogID))
            {
                DonationDogsList.Remove(doginfo.UserDogID);
            }
            SimTextShow();
            return;
        }
    }

    private void ComfirmDonationHighQualityDog()
    {
        // Acts on the dog from the most recent toggle, which is the one the note was raised for.
        if (doginfo.UserDogID > 0)
        {
            if (!DonationDogsList.ContainsKey(doginfo.UserDogID))
            {
                DonationDogsList.Add(doginfo.UserDogID, doginfo);
            }
            SimTextShow();
        }
    }

    private void CancelDonationHighQuailtyDog()
    {
        if (btn != null)
        {
            btn.SetToggleState(1);
        }
    }

    /// <summary>
    /// Works like the other request iterators here: it sends, yields false, reads data, and yields
    /// true at the end. The chosen ids are copied into a list first so they can be sent by index.
    /// </summary>
    private IEnumerable<bool> CommitDogsDestroy(MyRequestChecker data)
    {
        var dontionids = new List<int>();

        foreach (var dogsid in DonationDogsList.Keys)
        {
            dontionids.Add(dogsid);
        }

        // The first id is read without a check, so this relies on ComfirmClick queuing the request
        // only when at least one dog is chosen.
        NetControl.instance.netbase.DestroyMyDogs(dontionids[0], (byte)DonationState);
        for (int i = 1; i < dontionids.Count; i++)
        {
            yield return false;
            NetControl.instance.netbase.DestroyMyDogs(dontionids[i], (byte)DonationState);
            yield return false;
        }

        // Only the outcome in data after the last request is checked, and only one success message
        // is shown.
        if (data.IsSucess && MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsDestroySuccNotify);
        }

        //back To Donation
        yield return false;
        // Returns to the donation view whatever the outcome.
        BackToDonation();

        yield return true;
    }

    public void ComfirmClick(UIButton btn)
    {
        // With nothing chosen, confirming just goes back without asking.
        if (DonationDogsList.Count > 0)
        {
            var CommitDonation = new UINoteWindow();
            CommitDonation.note1 = DogsGameDefines.ComfirmDestroyDog;
            CommitDonation.UINoteWindowComFirmDele = ComfirmDogDestroy;
            CommitDonation.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            UINoteWindow.instance.AddOneShowToNoteList(CommitDonation);
        }
        else
        {
            BackToDonation();
        }
    }

    private void ComfirmDogDestroy()
    {
        // This final check uses GetOneAtriDogsDonationNum and a strict greater-than, whereas the
        // check made during selection uses GetDestroyForCurBuffNum and greater-or-equal.
        if (PlayerShowInfo.GetOneAtriDogsDonationNum(DonationInfo, DonationState) + DonationDogsList.Count > PlayerShowInfo.MaxDonationNum)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsOneAtriLimited);
            return;
        }
        MyRequestChecker.AddOneRequest(CommitDogsDestroy);
    }

    public void CancelClick(UIButton btn)
    {
        BackToDonation();

    }

    private void SimTextShow()
    {
        // Counts the dogs already counted for this state plus the current picks. For example, 2
        // counted and 1 picked shows "3/" followed by the level limit text, and the bonus shown is
        // the one computed for 3.
        int number = PlayerShowInfo.GetDestroyForCurBuffNum(DonationInfo, DonationState) + DonationDogsList.Count;
        DogsDonationNum.Text = number + "/" + PlayerShowInfo.GetCurDestroyLevelNumText(DonationInfo, DonationState);
        DogsAtributeValueText.Text = "+" + PlayerShowInfo.GetDogsAddAtriPlus(number, DonationState);
    }
}
