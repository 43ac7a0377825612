using System;
using protocol;
using protocol.BehaviorProto.ClientCallback;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // The dog detail pages (actions, rename) on the selected dog as InfoExChange hands it to them; the requests
    // they send and the answers through NetBehavior and MyRequestChecker
    public class DogTests : GameTest
    {
        const int DogID = 101;

        public DogTests()
        {
            MyRequestChecker.ClearReq();
        }

        static T Widget<T>(string name) where T : Component
        {
            return new GameObject(name).AddComponent<T>();
        }

        // the player's dog, selected in the house, and its detail data as UIDogsDetail.L2_SetupPre sets it
        static PtCntUserDogInfo SelectedDog()
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = DogID;
            dog.DogItemID = 10001;
            dog.NickName = "Rex";
            dog.Gender = 1;
            dog.Maturity = 100;
            dog.C_MaxMaturity = 100;
            PtCntUserDogList dogs = new PtCntUserDogList();
            dogs.Add(dog);
            GameData.instance.SetUserDogList(dogs);
            GameObject model = new GameObject("golden");
            model.AddComponent<Animation>();
            AllPetManager manager = model.AddComponent<AllPetManager>();
            manager.dog_id = DogID;
            manager.user_id = UserID;
            newGameMain.instance.selectDogManager = manager;
            InfoExChange.instance.SetDogsInfo();
            return dog;
        }

        static void Goods(int goodsid)
        {
            PtCntUserGoodsInfo goods = new PtCntUserGoodsInfo();
            goods.GoodsID = goodsid;
            goods.Num = 1;
            GameData.instance.RoleInfo.GoodsBag.Add(goods);
        }

        // the screen messages as MyExceptionManager shows them (its text prefab and the EZ GUI camera)
        static void ScreenMessages()
        {
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            new GameObject("ConnectRolling");
            ((GameObject)Resources.Load("New Prefab/public/MessageNoteText")).AddComponent<SpriteText>();
            GameObject root = new GameObject("MessageRoot");
            GameObject manager = new GameObject("MyExceptionManager");
            manager.transform.parent = root.transform;
            manager.AddComponent<MyExceptionManager>();
            PlayerLoop.RunFrame(0.02f);
        }

        static string ScreenMessage()
        {
            GameObject note = GameObject.Find("ScreenMessageNote");
            return note == null ? null : note.GetComponent<SpriteText>().Text;
        }

        // a motion of the action page's list, as DogsActionShelfList shows it for the dog's motions
        static UIDogsActionItem ActionItem(PtCntUserDogInfo dog, int index)
        {
            Widget<UIDogsActionContent>("DogsAction");
            UIDogsActionItem item = Widget<UIDogsActionItem>("DogsActionItem");
            item.ActionName = Widget<SpriteText>("ActionName");
            item.ActionAttack = Widget<SpriteText>("ActionAttack");
            item.DogsSkillShowText = Widget<SpriteText>("DogsSkillShowText");
            item.DogsSkillPercentText = Widget<SpriteText>("DogsSkillPercentText");
            item.ActionBtnShowText = Widget<SpriteText>("ActionBtnShowText");
            item.DogsStarNum = Widget<UIDogsStarIcon>("DogsStarNum");
            item.ActionShowStateTB = Widget<UIStateToggleBtn>("ActionShowStateTB");
            item.IconPosi = new GameObject("IconPosi");
            item.SetRefresh(DogsActionInfo.GetDogActionList(dog.MotionList)[index]);
            return item;
        }

        // F4: a grown dog learns its first motion; the server's yes makes it a learned motion of level 1
        [Fact]
        public void GrownDogLearnsTheFirstMotion()
        {
            UIDogsActionItem sit = ActionItem(SelectedDog(), 0);

            sit.OnClick(null);
            Assert.Equal(new[] { Hex(SendCallback.C2LS_DogMotionLevelUp(DogID, 1, 1)) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(0x7CF); // LS2C_DogMotionLevelUpOK
            ok.WriteInt(DogID);
            ok.WriteShort(1);
            ok.WriteByte(1);
            ok.WriteInt(0);
            Receive(ok);

            Assert.True(sit.ShowData.HasLearn);
            Assert.Equal(1, sit.ShowData.Level);
            Assert.Equal("10", sit.ActionAttack.Text); // the score of motion 1 at level 1
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // F4: a motion whose previous motion is not learned is not asked for
        [Fact]
        public void MotionNeedsItsPreviousMotion()
        {
            ScreenMessages();
            UIDogsActionItem liedown = ActionItem(SelectedDog(), 1);

            liedown.OnClick(null);

            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.LearnLastShowText, ScreenMessage());
        }

        static UIDogsChangeContent ChangePage()
        {
            UIDogsChangeContent page = Widget<UIDogsChangeContent>("DogsChange");
            page.ChangeDogTextField = Widget<MyTextField>("ChangeDogTextField");
            page.ChangeDogTextField.txt_fl = Widget<UITextField>("ChangeDogText");
            page.ChangeGender = Widget<UITextField>("ChangeGender");
            page.DogsImage = Widget<SimpleSprite>("DogsImage");
            page.CommitBtnShowText = Widget<SpriteText>("CommitBtnShowText");
            page.Show(null);
            return page;
        }

        // F5: a new name with a name card in the bag goes to the server; its yes renames the dog in the game's data
        [Fact]
        public void RenamedDogTakesItsNewNameFromTheServer()
        {
            ScreenMessages();
            SelectedDog();
            Goods((int)SpecialTool.DogNameCard);
            UIDogsChangeContent page = ChangePage();
            Assert.Equal("Rex", page.ChangeDogTextField.Text);

            page.ChangeDogTextField.Text = "Max";
            page.ComitDogsDetailInfoChange(null);
            Assert.Equal(new[] { Hex(SendCallback.C2LS_ChangeDogName(DogID, "Max")) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(0x520); // LS2C_ChangeDogNameOK
            ok.WriteInt(DogID);
            ok.WriteString("Max");
            Receive(ok);

            Assert.Equal("Max", GameData.instance.GetCntDogInfoByDogID(DogID).NickName);
            Assert.Equal("Max", InfoExChange.instance.CurDogShowInfo.DogsName);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // F5: no rename without a name card; a married dog keeps its sex; an unchanged page sends nothing
        [Fact]
        public void RenameNeedsACardAndAMarriedDogKeepsItsSex()
        {
            ScreenMessages();
            PtCntUserDogInfo dog = SelectedDog();
            dog.State = 1;
            UIDogsChangeContent page = ChangePage();

            page.ChangeDogTextField.Text = "Max";
            page.ComitDogsDetailInfoChange(null);
            Assert.Equal(DogsGameDefines.ChangeDogNameNeedCard, ScreenMessage());

            page.ChangeDogTextField.Text = "Rex";
            page.ClickChangeDogsGender(null);
            page.ComitDogsDetailInfoChange(null);
            Assert.Equal(DogsGameDefines.MarriedDogChangeGenderNote, ScreenMessage());

            page.ClickChangeDogsGender(null);
            page.ComitDogsDetailInfoChange(null);
            Assert.Empty(Net.Sent);
            Assert.Null(MyRequestChecker.CurRChecker);
        }
    

        // the inherit page of the mix-up window as its prefab holds it, the dog chooser (SelectectionBar) beside it
        static UIDogsInheritContent InheritPage()
        {
            Widget<SelectectionBar>("SelectectionBar");
            UIDogsInheritContent page = Widget<UIDogsInheritContent>("DogsInherit");
            page.BtnShowText = Widget<SpriteText>("BtnShowText");
            page.DogsInheritText = Widget<SpriteText>("DogsInheritText");
            page.ResubltText = Widget<SpriteText>("ResubltText");
            page.NeedDogsGenerationText = Widget<SpriteText>("NeedDogsGenerationText");
            page.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            page.DogsShelfPosi = new GameObject("DogsShelfPosi");
            page.ChooseCentrePosi = new GameObject("ChooseCentrePosi");
            page.ShelfPrefab = new MyPrefabObj();
            page.ShelfPrefab.Prefab = Widget<BaseMyUIShelfObj>("Shelf").gameObject;
            UIMixedUpInheritItem item = Widget<UIMixedUpInheritItem>("InheritItem");
            item.CardName = Widget<SpriteText>("CardName");
            item.CardName.transform.parent = item.transform;
            item.IconPosi = new GameObject("IconPosi");
            item.IconPosi.transform.parent = item.transform;
            item.doginfo = new PtCntUserDogInfo();
            page.DataPrefab = new MyPrefabObj();
            page.DataPrefab.Prefab = item.gameObject;
            page.Show(null);
            return page;
        }

        static PtCntUserDogInfo Posterity(byte marrystate)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = 102;
            dog.DogItemID = 10001;
            dog.Generations = 3;
            dog.MarryState = marrystate;
            PtCntUserDogList dogs = new PtCntUserDogList();
            dogs.Add(dog);
            GameData.instance.SetUserDogList(dogs);
            return dog;
        }

        // the dog chosen in the chooser, as its button hands the dog's id to the page
        static void Choose(UIDogsInheritContent page, int userdogid)
        {
            UIButton btn = Widget<UIButton>("SelectionBtn");
            btn.Data = userdogid;
            page.Click_RecevierSelect(btn);
        }

        // G3: a later generation of the same breed passes its generation on for 50000 gold a generation;
        // the server's yes takes the giving dog away
        [Fact]
        public void InheritFromALaterGenerationTakesTheGivingDogAway()
        {
            ScreenMessages();
            SelectedDog().Generations = 1;
            Posterity(0);
            GameData.instance.RoleInfo.Gold = 100000;
            UIDogsInheritContent page = InheritPage();
            Choose(page, 102);
            Assert.Equal(100000, page.GetNeedGold());

            page.OnClick(null);
            Assert.Equal(new[] { Hex(SendCallback.C2LS_DogInherit(DogID, 102)) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(0xAD1); // LS2C_DogInheritOK
            ok.WriteInt(DogID);
            ok.WriteInt(102);
            ok.WriteInt(100000);
            ok.WriteInt(3);
            Receive(ok);

            Assert.Null(GameData.instance.GetCntDogInfoByDogID(102));
            Assert.NotNull(GameData.instance.GetCntDogInfoByDogID(DogID));
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // G3: no inherit from a married dog, nor without the gold, nor from no dog of a later generation
        [Fact]
        public void InheritRefusesAMarriedDogTooLittleGoldAndNoLaterGeneration()
        {
            ScreenMessages();
            SelectedDog().Generations = 1;
            PtCntUserDogInfo posterity = Posterity(1);
            GameData.instance.RoleInfo.Gold = 99999;
            UIDogsInheritContent page = InheritPage();

            page.OnClick(null);
            Assert.Equal(DogsGameDefines.GreyInheritNote, ScreenMessage());

            Choose(page, 102);
            page.OnClick(null);
            Assert.Equal(DogsGameDefines.CannotInheritMarriedDog, ScreenMessage());

            posterity.MarryState = 0;
            page.OnClick(null);
            Assert.Empty(Net.Sent);
            Assert.Null(MyRequestChecker.CurRChecker);
        }
    }
}
