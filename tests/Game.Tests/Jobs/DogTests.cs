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
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            newGameMain.instance.AddDogInScene(10001, DogID, UserID);
            newGameMain.instance.SetSelectPet(DogID, UserID);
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

        // a grown dog learns its first motion; the server's yes makes it a learned motion of level 1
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

        // a motion whose previous motion is not learned is not asked for
        [Fact]
        public void MotionNeedsItsPreviousMotion()
        {
            ClanTests.ScreenMessages();
            UIDogsActionItem liedown = ActionItem(SelectedDog(), 1);

            liedown.OnClick(null);

            Assert.Empty(Net.Sent);
            Assert.Equal(DogsGameDefines.LearnLastShowText, ScreenMessage());
        }

        // a dog short of 20 maturity or less takes the grow potion of its bag as a restore goods; the server's
        // answer, the dog grown, lets it learn the motion
        [Fact]
        public void GrowPotionFromTheBagLetsTheDogLearnTheMotion()
        {
            ClanTests.ScreenMessages();
            BootAndLoginTests.NoteWindow();
            PtCntUserDogInfo dog = SelectedDog();
            dog.Maturity = 90;
            Goods(1008);
            UIDogsActionItem sit = ActionItem(dog, 0);
            sit.OnClick(null);
            BootAndLoginTests.Tap("UINoteComFirmBtn");
            Assert.Equal(new[] { Hex(SendCallback.C2LS_UseDogRestoreGoods(UserID, DogID, 1008, null, 1, 0, 0, 0)) }, Net.Sent);

            PtCntUserDogInfo grown = new PtCntUserDogInfo();
            grown.UserDogID = DogID;
            grown.DogItemID = 10001;
            grown.Maturity = 100;
            grown.C_MaxMaturity = 100;
            InStream ok = new InStream();
            ok.WriteShort(0x500); // LS2C_UseDogRestoreGoodsOK
            ok.WriteInt(UserID);
            METHODS.PtCntUserDogInfo_Write(ok, grown);
            ok.WriteInt(1008);
            METHODS.PtDogPropChangeList_Write(ok, new PtDogPropChangeList());
            ok.WriteInt(0);
            ok.WriteInt(0);
            ok.WriteInt(0);
            ok.WriteInt(10);
            ok.WriteByte(0);
            ok.WriteUShort(0); // no goods dropped
            Receive(ok);

            Assert.Equal(Hex(SendCallback.C2LS_DogMotionLevelUp(DogID, 1, 1)), Net.Sent[Net.Sent.Count - 1]);
        }

        // a dog chosen on the donation page is given (DestroyDog) when the donation is confirmed
        [Fact]
        public void DogChosenForDonationIsGivenOnConfirm()
        {
            ClanTests.ScreenMessages();
            BootAndLoginTests.L2Window();
            BootAndLoginTests.NoteWindow();
            SelectedDog().State = 1; // in the kennel, not out in the scene
            UISelectDonationDog page = Widget<UISelectDonationDog>("SelectDonationDog");
            page.gameObject.AddComponent<UIPanel>();
            foreach (string text in new[] { "DogsDonationShowText", "DogsDonationNum", "DogsAtributeShowText", "DogsAtributeValueText", "ComfirmBtnText", "CancelBtnText" })
            {
                page.GetType().GetField(text).SetValue(page, Widget<SpriteText>(text, page.transform));
            }
            page.SlectDonationDogsList = Widget<MyScrollList>("SlectDonationDogsList", page.transform);
            page.SlectDonationDogsList.Mover_List = page.SlectDonationDogsList.gameObject.AddComponent<UIScrollList>();
            GameObject card = new GameObject("DogsCard");
            foreach (Component part in new Component[] { Widget<SpriteText>("DogsCardName"), Widget<SpriteText>("DogsCardMarriage"), Widget<SpriteText>("DogsCardGen"),
                Widget<UIStateToggleBtn>("Dogs Lock Btn"), Widget<UIRadioBtn>("ProfileDogs GenderIco"), Widget<UIDogsStar>("DogsStarBar") })
            {
                part.transform.parent = card.transform;
            }
            page.DogsCard = new MyPrefabObj();
            page.DogsCard.Prefab = card;
            page.DogsCardBG = new MyPrefabObj();
            page.DogsCardBG.Prefab = Widget<UIStateToggleBtn>("DogsCardBG").gameObject;
            PlayerLoop.RunFrame(0.02f);

            page.OpSelectDestroyDog(DatonionDogState.Donation_Charm);
            GameObject shown = page.SlectDonationDogsList.Mover_List.GetItem(0).gameObject;
            HelperTool.FindChildGameObject(shown, "Dogs Lock Btn").GetComponent<UIStateToggleBtn>().SetToggleState(0);
            page.ComfirmClick(null);
            BootAndLoginTests.Tap("UINoteComFirmBtn");

            Assert.Equal(new[] { Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_DestroyDog(DogID, (byte)DatonionDogState.Donation_Charm)) }, Net.Sent);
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

        // a new name with a name card in the bag goes to the server; its yes renames the dog in the game's data
        [Fact]
        public void RenamedDogTakesItsNewNameFromTheServer()
        {
            ClanTests.ScreenMessages();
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

        // no rename without a name card; a married dog keeps its sex; an unchanged page sends nothing
        [Fact]
        public void RenameNeedsACardAndAMarriedDogKeepsItsSex()
        {
            ClanTests.ScreenMessages();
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
    

        // a page of the mix-up window (inherit, change, star dog) as its prefab holds it: the widgets each of these
        // pages has under the same names, the shelf, and the list item (its card name, icon place and dog) as the data
        // prefab; then shown
        static T MixUpPage<T>(string name, MonoBehaviour item) where T : BaseUIContent
        {
            T page = Widget<T>(name);
            dynamic widgets = page;
            widgets.BtnShowText = Widget<SpriteText>("BtnShowText");
            widgets.DogsInheritText = Widget<SpriteText>("DogsInheritText");
            widgets.ResubltText = Widget<SpriteText>("ResubltText");
            widgets.NeedDogsGenerationText = Widget<SpriteText>("NeedDogsGenerationText");
            widgets.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            widgets.DogsShelfPosi = new GameObject("DogsShelfPosi");
            widgets.ChooseCentrePosi = new GameObject("ChooseCentrePosi");
            widgets.ShelfPrefab = new MyPrefabObj();
            widgets.ShelfPrefab.Prefab = Widget<BaseMyUIShelfObj>("Shelf").gameObject;
            dynamic parts = item;
            parts.CardName = Widget<SpriteText>("CardName", item.transform);
            parts.IconPosi = Widget<Transform>("IconPosi", item.transform).gameObject;
            parts.doginfo = new PtCntUserDogInfo();
            widgets.DataPrefab = new MyPrefabObj();
            widgets.DataPrefab.Prefab = item.gameObject;
            page.Show(null);
            return page;
        }

        // the inherit page of the mix-up window, the dog chooser (SelectectionBar) beside it
        static UIDogsInheritContent InheritPage()
        {
            Widget<SelectectionBar>("SelectectionBar");
            return MixUpPage<UIDogsInheritContent>("DogsInherit", Widget<UIMixedUpInheritItem>("InheritItem"));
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

        // a later generation of the same breed passes its generation on for 50000 gold a generation;
        // the server's yes takes the giving dog away
        [Fact]
        public void InheritFromALaterGenerationTakesTheGivingDogAway()
        {
            ClanTests.ScreenMessages();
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

        // no inherit from a married dog, nor without the gold, nor from no dog of a later generation
        [Fact]
        public void InheritRefusesAMarriedDogTooLittleGoldAndNoLaterGeneration()
        {
            ClanTests.ScreenMessages();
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

        // the goods config's star cards (as GoodsManager reads them): a one-star card of the mix-up bag, one of
        // another star, and the golden's two-star card the mix makes; taken out again when the test ends
        const int StarCard = 90001, OtherStarCard = 90003, GoldenStarCard = 90002;

        public override void Dispose()
        {
            foreach (int goodsid in new[] { StarCard, OtherStarCard, GoldenStarCard })
            {
                GoodsManager.instance.Good_dictList.Remove(goodsid);
            }
            base.Dispose();
        }

        static void StarCardGoods(int goodsid, string dogitemid, string star, string name)
        {
            GoodsManager.GoodItem item = new GoodsManager.GoodItem();
            item.GoodsID = goodsid;
            item.GoodsClass = EnumGoodsClass.EGC_DogQualityUpgrade;
            item.ItemType = "dogup";
            item.Icon = "starcard";
            item.Describe = name;
            item.Data01 = dogitemid;
            item.Data02 = star;
            GoodsManager.instance.Good_dictList[goodsid] = item;
        }

        // the dog status panel of the house ("Dogs Window") with its bars and texts, in the house's UI
        // (see Logic/MiniGameTests), and the game clock of "Net_Control"
        static UIDogsMainAttribute DogsWindow()
        {
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            new GameObject("UI Container").transform.parent = GameObject.Find("EZGUI_Camera").transform;
            Widget<UIPanel>("WaitConectingWindow");
            Widget<UIPanel>("ConnectProtect Window");
            new GameObject("UI_loadingroll");
            Widget<UIHouse>("UIHouse");
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            UIDogsMainAttribute hud = Widget<UIDogsMainAttribute>("Dogs Window");
            hud.DogsIconPosi = new GameObject("DogsIconPosi");
            hud.DogsName = Widget<MyPackSpriteText>("DogsName");
            hud.DogsEnergyText = Widget<MyPackSpriteText>("DogsEnergyText");
            hud.DogsEnergyCountDown = Widget<MyPackSpriteText>("DogsEnergyCountDown");
            hud.DogsFood = Widget<MyPackUIProcessBar>("DogsFood");
            hud.DogsWater = Widget<MyPackUIProcessBar>("DogsWater");
            hud.DogsClean = Widget<MyPackUIProcessBar>("DogsClean");
            hud.DogsMood = Widget<MyPackUIProcessBar>("DogsMood");
            PlayerLoop.RunFrame(0.02f);
            return hud;
        }

        // the attributes page's growth is the share of the dog's growth stage gone by (stages end at 20, 45, 90
        // and 150 days); a fully grown dog shows (100%)
        [Fact]
        public void GrowthPercentIsTheShareOfTheStageGoneBy()
        {
            GameClock();
            DateTime now = GameTimeManager.instance.Local_Time;
            Assert.Equal("50%", DogsShowInfo.GetDogGrowthPercent(now.AddDays(-10).AddHours(-1).ToString()));
            Assert.Equal("50%", DogsShowInfo.GetDogGrowthPercent(now.AddDays(-120).AddHours(-1).ToString()));
            Assert.Equal("(100%)", DogsShowInfo.GetDogGrowthPercent(now.AddDays(-200).ToString()));
        }

        // a mated dog's pregnancy is its own: another mated female that carries no puppies is not pregnant while
        // the selected dog is
        [Fact]
        public void PregnancyIsTheShownDogsOwn()
        {
            PtCntUserDogInfo selected = SelectedDog();
            selected.Gender = 2;
            selected.FetationHealth = 80;
            PtCntUserDogInfo other = new PtCntUserDogInfo();
            other.Gender = 2;
            other.MarryState = 3;
            DogsLShowInfo shown = new DogsLShowInfo();
            shown.SetNewData(other);

            Assert.Equal(DogsGameDefines.Pregnancy_State + DogsGameDefines.Pregnancy_State_2, shown.PregnancyState);
        }

        // the panel shows the selected dog's bars and energy; a dog without energy counts down to the next
        // energy point, Energy_Resume_Time minutes after the last one
        [Fact]
        public void StatusPanelShowsTheBarsAndCountsDownToTheNextEnergy()
        {
            PtCntUserDogInfo dog = SelectedDog();
            dog.Food = 80;
            dog.Water = 50;
            dog.Clean = 30;
            dog.Intimacy = 20;
            dog.C_MaxBones = 5;
            dog.Bones = 0;
            UIDogsMainAttribute hud = DogsWindow();
            NetBase login = new NetBase(); // the login answer's server time
            GameTimeManager.instance.SetServerTime("2026-12-10 12:00:00", login);
            login.Destroy();
            dog.LastBonesCalcTime = "2026-12-10 11:52:00.900"; // the next point at 12:02:00.9

            InfoExChange.instance.SetDogsInfo();
            PlayerLoop.RunFrame(0.02f);

            Assert.Equal(0.8f, hud.DogsFood.mValue);
            Assert.Equal(0.5f, hud.DogsWater.mValue);
            Assert.Equal(0.3f, hud.DogsClean.mValue);
            Assert.Equal(0.2f, hud.DogsMood.mValue);
            Assert.Equal("0/5", hud.DogsEnergyText.mText);
            Assert.Equal("02:00", hud.DogsEnergyCountDown.mText);
        }

        // the chooser beside the mix-up pages (SelectectionBar) with its list and the item the pages fill
        static SelectectionBar Chooser()
        {
            SelectectionBar bar = Widget<SelectectionBar>("SelectectionBar");
            bar.Detail_SlectList = Widget<UIScrollList>("Detail_SlectList");
            UIListItemContainer item = Widget<UIListItemContainer>("SelectItem");
            foreach (Component part in new Component[] { Widget<UIButton>("SelectionBtn"), Widget<SpriteText>("SelectionNameText"),
                Widget<SpriteText>("GenerationText"), Widget<UIDogsStarIcon>("DogsStarBar") })
            {
                part.transform.parent = item.transform;
            }
            bar.SelectItemPrefab = item.gameObject;
            return bar;
        }

        // the names the chooser offers, and a tap on the one at index
        static string[] Offered(SelectectionBar bar)
        {
            string[] names = new string[bar.Detail_SlectList.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = bar.Detail_SlectList.GetItem(i).gameObject.transform.Find("SelectionNameText").GetComponent<SpriteText>().Text;
            }
            return names;
        }

        static void TapOffered(SelectectionBar bar, int index)
        {
            bar.Detail_SlectList.GetItem(index).gameObject.transform.Find("SelectionBtn").GetComponent<UIButton>().Tap();
        }


        // the chooser offers the bag's star cards of the dog's star; with five chosen the mix asks for the
        // breed's next-star card; the server's yes renews the page
        [Fact]
        public void StarCardMixOffersTheCardsOfTheDogsStarAndAsksTheBreedsCard()
        {
            ClanTests.ScreenMessages();
            SelectedDog().DogQuality = 1;
            StarCardGoods(StarCard, "0", "1", "1-star card");
            StarCardGoods(OtherStarCard, "0", "2", "2-star card");
            StarCardGoods(GoldenStarCard, "10001", "1", "Golden 2-star card");
            Goods(OtherStarCard);
            Goods(StarCard);
            ((PtCntUserGoodsInfo)GameData.instance.RoleInfo.GoodsBag[1]).Num = 5;
            Widget<TextureManager>("TextureManager");
            SelectectionBar bar = Chooser();
            UIDogsCardContent page = Widget<UIDogsCardContent>("StarCard");
            page.StarCardMixUpText = Widget<SpriteText>("StarCardMixUpText");
            page.NeedCostCardText = Widget<SpriteText>("NeedCostCardText");
            page.ResubltText = Widget<SpriteText>("ResubltText");
            page.BtnShowText = Widget<SpriteText>("BtnShowText");
            page.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            page.DogsShelfPosi = new GameObject("DogsShelfPosi");
            DogsCollectionShelf shelf = Widget<DogsCollectionShelf>("CardsShelf"); // the mix-up shelf of five slots
            shelf.Posi = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                shelf.Posi[i] = Widget<Transform>("Posi" + i, shelf.transform).gameObject;
            }
            page.ShelfPrefab = new MyPrefabObj();
            page.ShelfPrefab.Prefab = shelf.gameObject;
            UIMixedUpCardsItem card = Widget<UIMixedUpCardsItem>("CardItem");
            card.CardName = Widget<SpriteText>("CardName", card.transform);
            card.IconPosi = Widget<Transform>("IconPosi", card.transform).gameObject;
            page.DataPrefab = new MyPrefabObj();
            page.DataPrefab.Prefab = card.gameObject;
            page.Show(null);
            Assert.Equal(DogsGameDefines.ResultValue + "Golden 2-star card", page.ResubltText.Text);

            foreach (UnityEngine.Object slot in UnityEngine.Object.FindObjectsOfType(typeof(UIMixedUpCardsItem)))
            {
                if (slot != card)
                {
                    ((UIMixedUpCardsItem)slot).OnClick(null);
                    Assert.Equal(new[] { "1-star card" }, Offered(bar));
                    TapOffered(bar, 0);
                }
            }
            page.OnClick(null);

            PtIntKeyValueList chosen = new PtIntKeyValueList();
            for (int i = 0; i < 5; i++)
            {
                PtIntKeyValueInfo one = new PtIntKeyValueInfo();
                one.Key = StarCard;
                one.Value = 1;
                chosen.Add(one);
            }
            Assert.Equal(new[] { Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_DogQualityUpCardMix(DogID, GoldenStarCard, chosen)) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(2763); // LS2C_DogQualityUpCardMixOK
            ok.WriteInt(DogID);
            ok.WriteInt(GoldenStarCard);
            ok.WriteString("c1");
            Receive(ok);

            Assert.Empty(page.GetSlectCardList());
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // a second dog of the player's, beside the selected one
        static PtCntUserDogInfo OtherDog(int userdogid, int dogitemid, byte star, string name)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = userdogid;
            dog.DogItemID = dogitemid;
            dog.DogQuality = star;
            dog.NickName = name;
            GameData.instance.RoleInfo.DogList.Add(dog);
            return dog;
        }

        // choosing the dog to shift asks the server the cost; the change goes only with that much gold, and
        // the server's yes takes the chosen dog away
        [Fact]
        public void DogChangeAsksTheCostAndGoesWithThatMuchGold()
        {
            ClanTests.ScreenMessages();
            SelectedDog();
            OtherDog(103, 10002, 0, "Ace");
            GameData.instance.RoleInfo.Gold = 29999;
            Chooser();
            UIDogChangeContent page = MixUpPage<UIDogChangeContent>("DogChange", Widget<UIMixeUpChangeItem>("ChangeItem"));
            UIButton chosen = Widget<UIButton>("SelectionBtn");
            chosen.Data = 103;
            page.Click_RecevierSelect(chosen);

            InStream cost = new InStream();
            cost.WriteShort(0xAF2); // LS2C_QueryAdvanceDogShiftConsumeOK
            cost.WriteInt(DogID);
            cost.WriteInt(103);
            cost.WriteInt(30000);
            cost.WriteInt(10);
            Receive(cost);
            Assert.Equal(30000, page.GetNeedGold());
            Assert.Equal(DogsGameDefines.NeedCostGoldWord + 30000, page.NeedDogsGenerationText.Text);

            page.OnClick(null);
            GameData.instance.RoleInfo.Gold = 30000;
            page.OnClick(null);
            Assert.Equal(new[] {
                Hex(SendCallback.C2LS_QueryAdvanceDogShiftConsume(DogID, 103)),
                Hex(SendCallback.C2LS_AdvanceDogShift(DogID, 103)) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(0xAEC); // LS2C_AdvanceDogShiftOK
            ok.WriteInt(DogID);
            ok.WriteInt(103);
            ok.WriteInt(30000);
            ok.WriteInt(110);
            Receive(ok);

            Assert.Null(GameData.instance.GetCntDogInfoByDogID(103));
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        // the chooser offers only dogs of the same breed and star (three stars up); choosing one asks the server
        // the cost, the mix goes with that much gold and the server's yes takes the chosen dog away
        [Fact]
        public void StarDogOffersTheSameBreedAndStarAndMixesForTheAskedCost()
        {
            ClanTests.ScreenMessages();
            SelectedDog().DogQuality = 3;
            OtherDog(103, 10001, 3, "Twin");
            OtherDog(104, 10001, 2, "Pup");
            OtherDog(105, 10002, 3, "Ace");
            GameData.instance.RoleInfo.Gold = 50000;
            SelectectionBar bar = Chooser();
            UIStarDogContent page = MixUpPage<UIStarDogContent>("StarDog", Widget<UIMixedStarDogItem>("StarDogItem"));

            page.ChooseCentrePosi.GetComponentInChildren<UIMixedStarDogItem>().OnClick(null);
            Assert.Equal(new[] { "Twin" }, Offered(bar));
            TapOffered(bar, 0);
            InStream cost = new InStream();
            cost.WriteShort(0xADD); // LS2C_QueryDogQualityMixConsumeOK
            cost.WriteInt(DogID);
            cost.WriteInt(103);
            cost.WriteInt(50000);
            cost.WriteByte(4);
            Receive(cost);
            Assert.Equal(50000, page.GetNeedGold());

            page.OnClick(null);
            Assert.Equal(new[] {
                Hex(SendCallback.C2LS_QueryDogQualityMixConsume(DogID, 103)),
                Hex(SendCallback.C2LS_DogQualityMix(DogID, 103)) }, Net.Sent);

            InStream ok = new InStream();
            ok.WriteShort(0xADA); // LS2C_DogQualityMixOK
            ok.WriteInt(DogID);
            ok.WriteInt(103);
            ok.WriteInt(50000);
            ok.WriteByte(4);
            Receive(ok);

            Assert.Null(GameData.instance.GetCntDogInfoByDogID(103));
            Assert.Null(MyRequestChecker.CurRChecker);
        }
    }
}
