using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Jobs
{
    // Friends, visits and the other players' dogs: NetFriend, NetGameLog and NetInteraction as the server's
    // answers reach them, and the house screen's visit and rob requests.
    public class FriendTests : GameTest
    {
        /// <summary>
        /// The message id followed by its first int; most answers here start with a user or dog id.
        /// </summary>
        static InStream Message(short id, int value)
        {
            InStream msg = Message(id);
            msg.WriteInt(value);
            return msg;
        }

        // a friend in PtCntUserFriendInfo_Read's order
        static void WriteFriend(InStream msg, int userid)
        {
            msg.WriteInt(userid);
            msg.WriteString("2026-01-01");
            msg.WriteString("search");
            msg.WriteInt(0);
            msg.WriteByte(0);
            msg.WriteByte(0);
            msg.WriteString("");
            msg.WriteString("friend " + userid);
            msg.WriteByte(0);
            msg.WriteString("");
            msg.WriteInt(userid);
            msg.WriteByte(0);
            msg.WriteString("");
            msg.WriteInt(0);
            msg.WriteString("");
            msg.WriteString("");
            msg.WriteString("");
            msg.WriteByte(1);
            msg.WriteString("");
            msg.WriteInt(0);
            msg.WriteByte(0);
            msg.WriteString("");
            msg.WriteByte(0);
        }

        // BS2C_GetMyFriendListOK: page, total pages, the friends
        static InStream FriendPage(byte page, byte total, params int[] userids)
        {
            InStream msg = Message(1468);
            msg.WriteByte(page);
            msg.WriteByte(total);
            // The count must equal the friends written after it, or the read runs past them or
            // stops short.
            msg.WriteUShort((ushort)userids.Length);
            foreach (int userid in userids)
            {
                WriteFriend(msg, userid);
            }
            return msg;
        }

        // BS2C_GetMyGameLogListOK of friend applies, each audited or not
        static InStream FriendApplies(params byte[] audited)
        {
            InStream msg = Message(0x694);
            METHODS.EnumGameLogType_Write(msg, EnumGameLogType.EGLT_FriendApply);
            msg.WriteByte(1);
            msg.WriteByte(1);
            msg.WriteUShort((ushort)audited.Length);
            foreach (byte one in audited)
            {
                METHODS.EnumGameLogType_Write(msg, EnumGameLogType.EGLT_FriendApply);
                msg.WriteInt(9);
                msg.WriteString("Ann");
                msg.WriteByte(0);
                msg.WriteString("");
                msg.WriteByte(1);
                msg.WriteString("");
                METHODS.EnumGameLogContext_Write(msg, EnumGameLogContext.EGLC_FriendApply);
                msg.WriteString("");
                msg.WriteShort(0);
                msg.WriteString("");
                // The audited flag is each apply's last field.
                msg.WriteByte(one);
            }
            return msg;
        }

        static PtCntUserDogInfo Dog(int userdogid)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = userdogid;
            dog.DogItemID = 10001;
            dog.NickName = "Rex";
            // 80 of each lets the dog leave the house; the outing test sets Water back to 80 and
            // the dog passes.
            dog.Food = 80;
            dog.Water = 80;
            dog.Clean = 80;
            return dog;
        }

        // my dog in the house, selected as newGameMain keeps it
        static PtCntUserDogInfo MyDogAtHome()
        {
            PtCntUserDogInfo dog = Dog(101);
            GameData.instance.RoleInfo.DogList.Add(dog);
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            newGameMain.instance.AddDogInScene(10001, 101, UserID);
            newGameMain.instance.SetSelectPet(101, UserID);
            return dog;
        }

        // the house screen of HouseTests, with the game clock of "Net_Control"
        static UIHouse HouseUI()
        {
            NetControl.instance.gameObject.AddComponent<GameTimeManager>();
            return HouseTests.HouseUI();
        }

        // friend receiver: the pages of the friend list fill GameData's friends; logins, relation changes and a
        // friend who deletes me keep the list current; news about one who is no friend changes nothing
        [Fact]
        public void FriendListPagesFillTheFriendsAndPushesKeepThemCurrent()
        {
            Receive(FriendPage(1, 2, 9, 10));
            Receive(FriendPage(2, 2, 11));
            // The tests' comment reads this as a login push for friend 9, which sets C_IsOnline to
            // 1.
            Receive(Message(1644, 9));
            InStream relation = Message(1484, 9);
            relation.WriteInt(120);
            Receive(relation);
            // Friend 10, on page 1, deletes me and leaves the list.
            Receive(Message(2171, 10));
            // 12 was never on a page, so its relation news must change nothing.
            InStream stranger = Message(1484, 12);
            stranger.WriteInt(50);
            Receive(stranger);

            Dictionary<int, PtCntUserFriendInfo> friends = GameData.instance.FriendList;
            Assert.Equal(new[] { 9, 11 }, friends.Keys.OrderBy(id => id));
            Assert.Equal(1, friends[9].C_IsOnline);
            Assert.Equal(120, friends[9].RelationShip);
            // Friend 11 had no login push, so he stays offline.
            Assert.Equal(0, friends[11].C_IsOnline);
        }

        // friend applies: at login the list of friend applies tells whether one waits unaudited (1) or none (-1)
        [Fact]
        public void FriendApplyCheckAtLoginTellsWhetherAnApplyWaits()
        {
            // Reset before each list so that the value comes from that list alone.
            GameData.instance.HasOffLineFriendApply = 0;
            Receive(FriendApplies(1, 1));
            // All audited gives -1; a single unaudited apply gives 1.
            Assert.Equal(-1, GameData.instance.HasOffLineFriendApply);

            GameData.instance.HasOffLineFriendApply = 0;
            Receive(FriendApplies(1, 0));
            Assert.Equal(1, GameData.instance.HasOffLineFriendApply);
        }

        // visit: the answers to a visit keep the host's role and dogs and take the player to the friend's house,
        // or to his backyard when that is where the visit goes
        [Theory]
        [InlineData(VISIT_BEHAVIOUR.Visit_Friend, newGameMain.GameScene._FRIENDSHOUSE, "friendshouse")]
        [InlineData(VISIT_BEHAVIOUR.Friend_BackYard, newGameMain.GameScene._FRIENDSBACKYARD, "friendsbackyard")]
        public void VisitAnswersTakeThePlayerToTheFriendsPlace(VISIT_BEHAVIOUR visit, newGameMain.GameScene scene, string level)
        {
            GameObject.Find("GameMain").AddComponent<LoadingLevelControl>();
            // One frame starts LoadingLevelControl before the answers arrive.
            PlayerLoop.RunFrame(0.02f);
            GameData.instance.Visit_Behaviour = visit;

            PtCntUserRoleInfo host = new PtCntUserRoleInfo();
            host.UserID = 9;
            host.RoleName = "Ann";
            InStream send1 = Message(1716, UserID);
            send1.WriteInt(9);
            METHODS.PtCntUserRoleInfo_Write(send1, host);
            Receive(send1);
            InStream send3 = Message(1717, UserID);
            send3.WriteInt(9);
            send3.WriteByte(0);
            send3.WriteUShort(1);
            METHODS.PtCntUserDogInfo_Write(send3, Dog(201));
            Receive(send3);
            InStream over = Message(1718, 0);
            over.WriteInt(9);
            over.WriteByte(0);
            over.WriteShort(0);
            over.WriteInt(0);
            over.WriteByte(0);
            over.WriteByte(0);
            Receive(over);
            // At most 20 frames for the level load; a load that never ends shows up as a failed
            // level assert rather than a test that hangs.
            for (int i = 0; i < 20 && Application.loadedLevelName != level; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }

            Assert.Equal("Ann", GameData.instance.VisitUserRoleInfo.RoleName);
            Assert.Equal(201, ((PtCntUserDogInfo)Assert.Single(GameData.instance.VisitUserRoleInfo.DogList)).UserDogID);
            Assert.Equal(scene, newGameMain.instance.curScene);
            Assert.Equal(level, Application.loadedLevelName);
        }

        // visit request from a player's details: my selected dog goes along, as a friend's or a stranger's visitor
        [Fact]
        public void VisitFromThePlayersDetailsTakesTheSelectedDog()
        {
            MyDogAtHome();
            UIHouse house = HouseUI();
            // Only 9 is a friend, so 12 counts as a stranger.
            Receive(FriendPage(1, 1, 9));

            house.VisitRoleInfoHouse(9);
            Assert.Equal(VISIT_BEHAVIOUR.Friend_House, GameData.instance.Visit_Behaviour);
            house.VisitRoleInfoHouse(12);
            Assert.Equal(VISIT_BEHAVIOUR.NotFriend_House, GameData.instance.Visit_Behaviour);

            // Both visits carry my dog 101, whether the host is a friend or not.
            Assert.Equal(new[]
            {
                Hex(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_VisitFriend(101, 9, 0, 0)),
                Hex(protocol.InteractionProto.ClientCallback.SendCallback.C2LS_VisitFriend(101, 12, 0, 0)),
            }, Net.Sent);
        }

        // a hungry, thirsty, dirty or ill dog may not leave the house, and the screen says why
        [Fact]
        public void ADogInNeedStaysAtHome()
        {
            PtCntUserDogInfo dog = MyDogAtHome();
            UIHouse house = HouseUI();
            // One below the limit is the least thirst that keeps the dog in.
            dog.Water = (byte)(DogsGameDefines.OUTDOOR_WATER_LIMIT - 1);

            house.VisitRoleInfoHouse(9);

            Assert.Empty(Net.Sent);
            // The note starts with the dog's nickname.
            Assert.Equal("Rex" + DogsGameDefines.DogsThirstyCanotOut, ScreenMessage());
            string prompt = string.Empty;
            dog.Water = 80;
            dog.Illness = 1;
            // Illness alone refuses the outing, even with water at 80.
            Assert.False(house.CheckDogCanGoOut(ref prompt));
            Assert.Equal("Rex" + DogsGameDefines.DogsIllCanotOut, prompt);
            dog.Illness = 0;
            Assert.True(house.CheckDogCanGoOut(ref prompt));
        }

        // rob in a friend's house: both players must have the rob level; then the rob goes to the server
        [Fact]
        public void RobNeedsTheRobLevelOnBothSides()
        {
            UIHouse house = HouseUI();
            GameData.instance.VisitUserRoleInfo.UserID = 9;
            // My level is 1 short while the host has the rob level.
            GameData.instance.RoleInfo.Level = (byte)(DogsGameDefines.RobProtectLevel - 1);
            GameData.instance.VisitUserRoleInfo.Level = (byte)DogsGameDefines.RobProtectLevel;
            house.AskRob(null);
            Assert.Equal(DogsGameDefines.RobSelfLevelShowText, ScreenMessage());

            GameData.instance.RoleInfo.Level = (byte)DogsGameDefines.RobProtectLevel;
            GameData.instance.VisitUserRoleInfo.Level = (byte)(DogsGameDefines.RobProtectLevel - 1);
            house.AskRob(null);
            Assert.Equal(DogsGameDefines.RobLevelShowText, ScreenMessage());
            Assert.Empty(Net.Sent);

            // Exactly RobProtectLevel on both sides is enough, and only then does the rob go out.
            GameData.instance.VisitUserRoleInfo.Level = (byte)DogsGameDefines.RobProtectLevel;
            house.AskRob(null);
            Assert.Equal(Hex(protocol.PremierProto.ClientCallback.SendCallback.C2LS_AskRob(9)), Assert.Single(Net.Sent));
        }

        // my dog 101 in the house of friend 9, with his dog 201, and the house screen with the interaction's widgets
        UIHouse FriendsHouse()
        {
            BootAndLoginTests.ExceptionManager();
            BootAndLoginTests.NoteWindow();
            MyDogAtHome().Bones = 10;
            newGameMain.instance.curScene = newGameMain.GameScene._FRIENDSHOUSE;
            newGameMain.instance.AddDogInScene(10001, 201, 9);
            GameData.instance.VisitUserRoleInfo.UserID = 9;
            GameData.instance.VisitUserRoleInfo.DogList.Add(Dog(201));
            GameData.instance.VisitUserRoleInfo.C_LastHousePraisedByMeTime = "2026-01-01";
            NetControl.instance.gameObject.AddComponent<GameTimeManager>();
            Receive(FriendPage(1, 1, 9));
            UIHouse house = HouseTests.HouseScene("-|MainControlBtn|UIStateToggleBtn", "-|HeartIcon|UIButton", "-|IconDiamond|UIButton",
                "-|IconGold|UIButton", "-|PlayerHeartBar|UIProgressBar", "-|PlayerDiamondText|SpriteText", "-|PlayerGoldText|SpriteText",
                "-|DogsChangeBtn|UIButton", "ChangeState Window|AddFriendsBtn|UIButton", "-|ContestBt|UIButton", "-|FriendDogInter|",
                "FriendDogInter|Lvl1InteractBt|UIButton", "FriendDogInter|Lvl2InteractBt|UIButton", "FriendDogInter|Lvl2Dark|UIButton",
                "FriendDogInter|Lvl3InteractBt|UIButton", "FriendDogInter|Lvl3Dark|UIButton", "FriendDogInter|Lvl4InteractBt|UIButton",
                "FriendDogInter|Lvl4Dark|UIButton", "FriendDogInter|Lvl5Dark|UIButton", "FriendDogInter|Lvl5InteractBt|UIButton",
                "-|RelationshipDisplay|UIProgressBar", "RelationshipDisplay|Lvl1InteractBt|UIButton", "RelationshipDisplay|Lvl2InteractBt|UIButton",
                "RelationshipDisplay|Lvl3InteractBt|UIButton", "RelationshipDisplay|Lvl4InteractBt|UIButton");
            // Cleared so each test sees only the requests it causes itself.
            Net.Sent.Clear();
            return house;
        }

        // the state machine's states of my dog and of his dog 201, after a few frames
        static string[] DogStates()
        {
            for (int i = 0; i < 5; i++)
            {
                PlayerLoop.RunFrame(0.02f);
            }
            // Dog objects are named from the user id and the dog id, as AddDogInScene(10001, 201,
            // 9) places his dog.
            return new[] { newGameMain.instance.selectDogManager.CurrentSMState, GameObject.Find("PetControl_9_201").GetComponentInChildren<AllPetManager>().CurrentSMState };
        }

        // the return button taps: both dogs stand, free (PET_AI)
        static void ReturnFreesBothDogs()
        {
            BootAndLoginTests.Tap("CommonReturnBtn");
            Assert.Equal(new[] { "stand", "stand" }, DogStates());
            AllPetManager his = GameObject.Find("PetControl_9_201").GetComponentInChildren<AllPetManager>();
            Assert.Equal(new[] { AllPetManager._PET_STATE.PET_AI, AllPetManager._PET_STATE.PET_AI }, new[] { newGameMain.instance.selectDogManager.curState, his.curState });
        }

        // a friend's dog: in a friend's house the interaction opened on his dog has both dogs wait by each other, then
        // runs the action of a Lvl button (his dog replies) and asks the server for it without diamonds; a Fail with key
        // 20 shows the diamond note, whose yes asks with them; the return button frees both dogs
        [Fact]
        public void FriendDogActionAsksTheInteractionAndTheDiamondNoteAsksItWithDiamonds()
        {
            UIHouse house = FriendsHouse();
            house.ShowFriendDogInterUI(GameObject.Find("PetControl_9_201"));
            Assert.Equal(new[] { "friendidle", "friendidle" }, DogStates());
            HelperTool.FindChildGameObject(GameObject.Find("FriendDogInter"), "Lvl1InteractBt").GetComponent<UIButton>().Tap();
            // The last argument 0 asks without diamonds; the note's yes below asks again with 1.
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogInteractive(101, 9, 201, 0)), Assert.Single(Net.Sent));
            Assert.Equal(new[] { "sniff", "sniffback" }, DogStates());

            InStream fail = Message(1243); // LS2C_DogInteractiveFail: the error, my dog, the visited user, his dog, cash
            PtKeyValueInfo error = new PtKeyValueInfo();
            // Key "20" is the error that shows the diamond note with the server's text.
            error.Key = "20";
            error.Value = "No energy: 5 diamonds?";
            METHODS.PtKeyValueInfo_Write(fail, error);
            fail.WriteInt(101);
            fail.WriteInt(9);
            fail.WriteInt(201);
            fail.WriteByte(0);
            Receive(fail);
            Assert.Equal("No energy: 5 diamonds?", BootAndLoginTests.Text("UINoteText1"));
            BootAndLoginTests.Tap("UINoteComFirmBtn");
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogInteractive(101, 9, 201, 1)), Net.Sent.Last());

            ReturnFreesBothDogs();
        }

        // in the house of a player who is no friend, the interaction on his dog is the first level's, and its Lvl1
        // button asks the server for it
        [Fact]
        public void StrangersDogActionAsksTheFirstLevelsInteraction()
        {
            UIHouse house = FriendsHouse();
            // Taking 9 off the friend list makes the host a stranger in the same house.
            GameData.instance.FriendList.Remove(9);
            house.ShowFriendDogInterUI(GameObject.Find("PetControl_9_201"));
            HelperTool.FindChildGameObject(GameObject.Find("FriendDogInter"), "Lvl1InteractBt").GetComponent<UIButton>().Tap();
            Assert.Equal(Hex(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogInteractive(101, 9, 201, 0)), Assert.Single(Net.Sent));
        }

        // mating: the breed button on his dog, my dog's mate, starts the mating of both dogs (my dog mates, his
        // replies) and asks the server for it (DogCopulation); a pregnant answer shows on both dogs, one that is not
        // shows the failed mating's note; the return button frees both dogs
        [Fact]
        public void MatingWithTheFriendsDogAsksTheServerAndShowsItsAnswer()
        {
            UIHouse house = FriendsHouse();
            PtCntUserDogInfo mine = GameData.instance.GetCntDogInfoByDogID(101);
            PtCntUserDogInfo his = (PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[0];
            mine.LastCopulationTime = his.LastCopulationTime = "2000-01-01";
            mine.C_BaseCharm = his.C_BaseCharm = 10;
            mine.Gender = 1;
            mine.MarryState = (byte)MarriageState.Pregnant;
            mine.MateUserID = 9;
            mine.MateUserDogID = 201;
            GameObject breed = (GameObject)Resources.Load("UI/Button/BreedInteractBt");
            breed.AddComponent<UIButton>();
            breed.AddComponent<SpriteText>();

            foreach (byte pregnant in new byte[] { 1, 0 })
            {
                // Each round first lets DogsGameDefines.SameDogInteractTime pass, so the two
                // matings are that far apart.
                PlayerLoop.RunFrame(DogsGameDefines.SameDogInteractTime);
                Net.Sent.Clear();
                house.ShowFriendDogInterUI(GameObject.Find("PetControl_9_201"));
                BootAndLoginTests.Tap("BreedInteractBtName");
                Assert.Equal(Hex(protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogCopulation(101, 9, 201, 0, 0)), Assert.Single(Net.Sent));
                Assert.Equal(new[] { "mate", "sniffback" }, DogStates());
                InStream ok = Message(2629); // LS2C_DogCopulationOK: my dog, the user, his dog, drug, cash, cash used, result, losses
                foreach (int value in new[] { 101, 9, 201, 0 })
                {
                    ok.WriteInt(value);
                }
                ok.WriteByte(0);
                ok.WriteInt(0);
                // 1, a pregnant answer, comes first and 0 second; the note checked below is the
                // second round's.
                ok.WriteByte(pregnant);
                // These 5 replace the X in NotePregnentTime.
                ok.WriteInt(5);
                Receive(ok);
            }
            // The first round's pregnant marks stay on both dogs after the failed second round.
            Assert.Equal("PetControl_7_101", GameObject.Find("pregnant_1(Clone)").transform.root.name);
            Assert.Equal("PetControl_9_201", GameObject.Find("pregnant_2(Clone)").transform.root.name);
            Assert.Equal(DogsGameDefines.COMPULATION_FAIL + DogsGameDefines.NotePregnentTime.Replace("X", "5") + DogsShowInfo.GetDogMaxFetationlosstimes(20), ScreenMessage());

            ReturnFreesBothDogs();
        }
    }
}
