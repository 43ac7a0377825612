/*
 * Checks the game-wide config tables under Scripts. Each test loads one table from a resource path
 * or from inline XML and then queries it. GoodsManager and DogsInfoConfig are loaded and queried
 * through their instance property, while the other tables are reached as static members. The
 * growth test swaps CurrentCulture inside a try/finally, the diamond test sets
 * LocalizationManager.LanguageSign before it loads, and the scene test clears
 * StateMachineConfig.templemachine in a finally block. The task data comes from three separate
 * loads, each filling its own list keyed by task id.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/Scripts: goods, dogs, shop packages, mini-game items, growth, wheel, tasks, avatars, street, dog AI
    public class ScriptsConfigTests : ConfigTestBase
    {
        // goods answer by id in their bags, in sort order, furniture with its interactions (power ones with their cost)
        [Fact]
        public void GoodsAnswerByIdInTheirBags()
        {
            Fresh(typeof(GoodsManager));
            // The instance is used both to load and to query, so all the goods tables read below
            // live on that one object.
            GoodsManager.instance.LoadFromXml("DogConfigs/PtGoodsInfo");
            GoodsManager goods = GoodsManager.instance;
            // Goods item 98001 is priced in cash only: 10 cash and 0 gold, and it requires role
            // level 5, stored as a byte.
            GoodsManager.GoodItem pack = goods.Good_GetDictInfo(98001);
            Assert.Equal(10, pack.CashPrice);
            Assert.Equal(0, pack.GoldPrice);
            Assert.Equal((byte)5, pack.NeedRoleLevel);
            // GetItemName reads the display name of the same id.
            Assert.Equal("喇叭包", goods.GetItemName(98001));
            // Good_StortList holds goods ids. Mapping each id to its SortOrder gives the order in
            // which the list walks the rows.
            int[] orders = goods.Good_StortList.Select(id => goods.Good_GetDictInfo(id).SortOrder).ToArray();
            // The list has exactly as many ids as Good_dictList has entries.
            Assert.Equal(goods.Good_dictList.Count, orders.Length);
            // Comparing the list with an ascending ordered copy shows it is sorted by SortOrder;
            // equal values still pass because OrderBy keeps their order.
            Assert.Equal(orders.OrderBy(order => order), orders);
            // Cloth, furniture and collection rows are read through separate lookups, and each
            // lookup returns its own row type.
            Assert.Equal("head", goods.Cloth_GetDictInfo(21001).BONE);
            Assert.False(goods.Cloth_GetDictInfo(21002).CanBuy);
            Assert.True(goods.Furni_GetDictInfo(31001).CanBuy);
            Assert.Equal("在街道上捡到", goods.Collect_GetDictInfo(51001).TheWay);
            byte power;
            // ExistFurniInteract reports whether furniture 31001 lists a given interaction and
            // returns the power cost through out. Interaction 1 costs 0, interaction 3 costs 20,
            // and interaction 4 is not listed.
            Assert.True(goods.ExistFurniInteract(31001, 1, out power));
            Assert.Equal((byte)0, power);
            Assert.True(goods.ExistFurniInteract(31001, 3, out power));
            Assert.Equal((byte)20, power);
            Assert.False(goods.ExistFurniInteract(31001, 4, out power));
            // AllType_GetDictInfo gives null for the unknown id 5.
            Assert.Null(goods.AllType_GetDictInfo(5));
        }

        // a row with no bag is passed over, one with an unknown bag is reported and passed over; an empty number reads 0
        [Fact]
        public void GoodsRowsWithoutKnownBagArePassedOver()
        {
            Fresh(typeof(GoodsManager));
            // Row 1 has an empty BagClass and row 2 the bag car. Only row 1001 has the bag food,
            // and its numeric fields such as SortOrder, CashPrice and CumulateLimit are empty
            // strings.
            GoodsManager.instance.LoadXmlString("<Items><Data BagClass=\"\" GoodsID=\"1\"/><Data BagClass=\"car\" GoodsID=\"2\"/>" +
                "<Data GoodsID=\"1001\" GoodsName=\"bone\" GoodsClass=\"4\" BagClass=\"food\" itemtype=\"dog\" SortOrder=\"\" Icon=\"bone\" CumulateLimit=\"\" CashPrice=\"\" GoldPrice=\"\" GemPrice=\"\" RepairPriceRate=\"\" SellPrice=\"\" Describe=\"骨头\" CNdescribe=\"\" Data01=\"\" Data02=\"\" Data03=\"\" Data04=\"\" Data05=\"\" Data06=\"\" Data07=\"\" Data08=\"\" Data09=\"\" Data10=\"\" NeedRoleLevel=\"0\" UnlockNeedCash=\"\"/></Items>");
            // Only 1001 reaches the sorted id list.
            Assert.Equal(new[] { 1001 }, GoodsManager.instance.Good_StortList);
            // The empty CashPrice is read as 0 rather than failing the parse.
            Assert.Equal(0, GoodsManager.instance.Good_GetDictInfo(1001).CashPrice);
            // The rejected row leaves nothing in the all-type lookup either.
            Assert.Null(GoodsManager.instance.AllType_GetDictInfo(2));
        }

        // a dog answers by item id in the player's language, the list is in sort order, each dog has its picture
        [Fact]
        public void DogInfoAnswersByDogItemId()
        {
            Fresh(typeof(DogsInfoConfig));
            DogsInfoConfig.instance.LoadConfig("DogConfigs/PtDogInfo");
            // GetDogInfo is keyed by DogItemID, not by position in the list.
            DogsInfoConfig.DogInfo husky = DogsInfoConfig.instance.GetDogInfo(10002);
            Assert.Equal("哈士奇", husky.Describe);
            Assert.Equal(30, husky.CashPrice);
            Assert.Equal(0, husky.GoldPrice);
            // DogList follows sort order rather than id, so 10002 comes before 10001 even though
            // its id is larger.
            Assert.Equal(new[] { 10002, 10001, 10003 }, DogsInfoConfig.instance.DogList.Select(d => d.DogItemID));
            // Index 2 is the third dog in that order, 10003, which unlocks at level 5.
            Assert.Equal(5, DogsInfoConfig.instance.DogList[2].unlock_level);
            // An image exists for 10001; the test only checks that it is not null.
            Assert.NotNull(DogsInfoConfig.instance.GetDogImage(10001));
            // Id 1 is not a dog item id and reports false.
            Assert.False(DogsInfoConfig.instance.Dog_IsExistDictInfo(1));
        }

        // a comment among the dogs is passed over; an empty number reads 0
        [Fact]
        public void DogInfoSkipsCommentsAndReadsEmptyAsZero()
        {
            Fresh(typeof(DogsInfoConfig));
            // The comment node comes first, Breed is empty and InitMaxBones has no attribute at
            // all, so an absent number is also read as 0.
            DogsInfoConfig.instance.LoadStringXMl("<Items><!-- old --><Item DogItemID=\"10009\" DogName=\"mutt\" Breed=\"\" Icon=\"mutt\" ClothFlag=\"false\" BuyFlag=\"true\" RareLevel=\"1\"/></Items>");
            DogsInfoConfig.DogInfo mutt = DogsInfoConfig.instance.GetDogInfo(10009);
            Assert.Equal((byte)0, mutt.Breed);
            Assert.Equal((short)0, mutt.InitMaxBones);
            Assert.True(mutt.BuyFlag);
            // The comment node is not counted as a dog.
            Assert.Single(DogsInfoConfig.instance.DogList);
        }

        // a diamond package is priced in yuan for Chinese players
        [Fact]
        public void DiamondPackagesAnswerByProductId()
        {
            Fresh(typeof(DiamondInfoConfig));
            DiamondInfoConfig.LoadConfig("DogConfigs/DiamondInfo");
            // The key is the product id string; diamond330 gives 330 diamonds at a price of 30.
            DiamondInfo info = DiamondInfoConfig.GetDiamondInfoByID("dogcartoon.diamond330");
            Assert.Equal(330, info.Num);
            Assert.Equal(30f, info.Price);
            // An unknown product id still returns an object, whose ProductID is null; asserting on
            // the field would throw if the lookup itself gave null.
            Assert.Null(DiamondInfoConfig.GetDiamondInfoByID("none").ProductID);
        }

        // ... and in dollars for the others
        [Fact]
        public void DiamondPackagesArePricedInDollarsOutsideChina()
        {
            Fresh(typeof(DiamondInfoConfig));
            // The language is set before LoadConfig runs and before the price is read.
            LocalizationManager.LanguageSign = LocalizationManager.LanguageType.English;
            DiamondInfoConfig.LoadConfig("DogConfigs/DiamondInfo");
            Assert.Equal(0.99f, DiamondInfoConfig.GetDiamondInfoByID("dogcartoon.diamond60").Price);
        }

        [Fact]
        public void DiscgameItemsAnswerByColourAndSize()
        {
            Fresh(typeof(DiscgameItemConfig));
            DiscgameItemConfig.LoadConfig("DogConfigs/DiscgameItem");
            // Balloons are keyed by colour. Yellow is double, with times 4 and a seconds value of
            // 3.5.
            DiscgameItemConfig.ItemData yellow = DiscgameItemConfig.GetBalloonData("yellow");
            Assert.True(yellow.isDouble);
            Assert.Equal(4f, yellow.times);
            Assert.Equal(3.5f, yellow.seconds);
            // Areas are keyed by size name; small scores 30.
            Assert.Equal(30f, DiscgameItemConfig.GetAreaData("small").score);
            // An unknown colour gives null.
            Assert.Null(DiscgameItemConfig.GetBalloonData("blue"));
        }

        [Fact]
        public void DiscgameToysAnswerByType()
        {
            Fresh(typeof(DiscgameToyConfig));
            DiscgameToyConfig.LoadConfig("DogConfigs/DiscgameToy");
            DiscgameToyConfig.ToyData frisbee = DiscgameToyConfig.GetToyData("frisbee");
            // The mouth offset is read as a Vector3 of three floats.
            Assert.Equal(new Vector3(0f, 0.1f, 0.3f), frisbee.mouthOffsetPosition);
            Assert.Equal(30f, frisbee.openMouthAngle);
            Assert.Equal("y", frisbee.rotmodel);
            // An unknown toy type gives null.
            Assert.Null(DiscgameToyConfig.GetToyData("stick"));
        }

        // characters are looked up by their place in the file; the icon is a prefab under "New Prefab/dogscharacter/"
        [Fact]
        public void DogCharactersAnswerByIndex()
        {
            Fresh(typeof(DogsCharacterShowInfo));
            DogsCharacterShowInfo.LoadConfig("DogConfigs/DogsCharacter");
            Assert.Equal("活泼", DogsCharacterShowInfo.GetDogsCharacterName(1));
            // For index 2 the icon is character_2 under the prefab folder.
            Assert.Equal("New Prefab/dogscharacter/character_2", DogsCharacterShowInfo.GetDogsCharacterIcon(2));
            // Index 3 has no text and gives an empty string.
            Assert.Equal(string.Empty, DogsCharacterShowInfo.GetDogsCharacterDescribe(3));
        }

        // a dog's age in days falls in a growth stage (past the last: the last), with its progress through the stage
        [Fact]
        public void GrowthStageAnswersByDays()
        {
            Fresh(typeof(GrowInfoConfig));
            GrowInfoConfig.LoadConfig("DogConfigs/GrowInfo");
            // Day 10 falls in a stage of size 0.8. Day 1000 is past the last stage and takes that
            // stage's size of 1.
            Assert.Equal(0.8f, GrowInfoConfig.GetGrowthInfo(10).size);
            Assert.Equal(1f, GrowInfoConfig.GetGrowthInfo(1000).size);
            // Day 19 is halfway through its stage, so the text is the stage name with 50% in
            // brackets.
            Assert.Equal("成长期(50%)", GrowInfoConfig.GetGrowthProcessText(19));

            // on a device with a decimal comma the dotted sizes read the same
            CultureInfo culture = CultureInfo.CurrentCulture;
            // float.Parse under de-DE treats the dot differently, so "0.8" would not read as 0.8
            // if the loader used the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The table is reloaded, because the first load ran under the previous culture.
                Fresh(typeof(GrowInfoConfig));
                GrowInfoConfig.LoadConfig("DogConfigs/GrowInfo");
                Assert.Equal(0.8f, GrowInfoConfig.GetGrowthInfo(10).size);
            }
            finally
            {
                // Restores the culture so that later tests run under the one they started with.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TurnplateAnswersByGroupAndId()
        {
            Fresh(typeof(TurnplateConfig));
            TurnplateConfig.LoadFromXml("DogConfigs/Turnplate");
            // The first argument is the group and the second the prize within it: group 0, prize 2
            // draws item 1008.
            Assert.Equal(1008, TurnplateConfig.Turnplate_GetInfo(0, 2).DrawItemID);
            Assert.Equal("hat_01", TurnplateConfig.Turnplate_GetInfo(1, 1).DrawItemName);
            // Prize 13 lies beyond the twelve in a group and gives null.
            Assert.Null(TurnplateConfig.Turnplate_GetInfo(0, 13));
            // the wheel (TurnplateGameManager) shows twelve prizes of its group
            Assert.All(TurnplateConfig.TurnplateList, group => Assert.Equal(12, group.Count));
        }

        // a lucky-card group with a cooling time has cooling
        [Fact]
        public void SwingDogGroupsAnswerByGroupId()
        {
            Fresh(typeof(SwingDogInfo));
            SwingDogInfo.LoadConfig("DogConfigs/SwingDogInfo");
            // Group 1 has a cooling time and group 2 does not.
            Assert.True(SwingDogInfo.GetSwingDogInfo(1).HasCooling);
            Assert.False(SwingDogInfo.GetSwingDogInfo(2).HasCooling);
            Assert.Equal("可能获得：草帽", SwingDogInfo.GetSwingDogInfo(2).MayGetText);
            // Group 3 has no row and gives null.
            Assert.Null(SwingDogInfo.GetSwingDogInfo(3));
        }

        // a task answers its info, condition and awards by task id; an empty number reads 0
        [Fact]
        public void TasksAnswerInfoConditionAndAwardsById()
        {
            Fresh(typeof(TaskManager));
            // The info, award and condition tables load separately, each into its own static list
            // keyed by task id.
            TaskManager.TaskInfo_LoadFromXml("DogConfigs/PtTaskInfo");
            TaskManager.TaskAwardInfo_LoadFromXml("DogConfigs/PtTaskAwardInfo");
            TaskManager.TaskCondInfo_LoadFromXml("DogConfigs/PtTaskCondInfo");
            // Task 1001 has no prerequisite, read as 0, while task 1002 requires 1001.
            Assert.Equal(0, TaskManager.TaskInfo_List[1001].PreTaskID);
            Assert.Equal(1001, TaskManager.TaskInfo_List[1002].PreTaskID);
            Assert.Equal("学会坐下", TaskManager.TaskInfo_List[1012].TaskName);
            // Awards are held in an ArrayList per task, so each element is cast to TaskAwardInfo.
            // Task 1001 has two awards, the second giving goods 1008.
            ArrayList awards = TaskManager.TaskAwardInfo_List[1001];
            Assert.Equal(2, awards.Count);
            Assert.Equal(1008, ((TaskManager.TaskAwardInfo)awards[1]).GoodsID);
            // CondType is stored as an int and compared with the value of the protocol enum.
            Assert.Equal((int)EnumTaskCondType.ETCT_MotionLevel, TaskManager.TaskCondInfo_List[1012].CondType);
            // Param3 of task 1012 is empty and reads 0.
            Assert.Equal(0, TaskManager.TaskCondInfo_List[1012].Param3);
        }

        [Fact]
        public void ContinuousLoginAwardAnswersByDay()
        {
            Fresh(typeof(ContinuousLoginAwardInfoConfig));
            ContinuousLoginAwardInfoConfig.LoadFromXml("DogConfigs/PtContinuousLoginAwardInfo");
            // AwardGoodsID is kept as a string, not a number.
            Assert.Equal("1008", ContinuousLoginAwardInfoConfig.GetDictAwardInfo(2).AwardGoodsID);
            Assert.Equal(5, ContinuousLoginAwardInfoConfig.GetDictAwardInfo(3).AwardCash);
            // Day 1 has no cash award and reads 0.
            Assert.Equal(0, ContinuousLoginAwardInfoConfig.GetDictAwardInfo(1).AwardCash);
            // Day 4 has no row.
            Assert.False(ContinuousLoginAwardInfoConfig.IsExistDictAwardInfo(4));
        }

        [Fact]
        public void ContestAnimationsAreRead()
        {
            Fresh(typeof(ContestConfig));
            ContestConfig.LoadConfig("DogConfigs/Contest");
            // animList holds objects, so it is compared as an object array.
            Assert.Equal(new object[] { "sit", "standhowl" }, ContestConfig.animList.ToArray());
            Assert.Equal("happyjump", ContestConfig.mWinAnim);
            Assert.Equal("liedown", ContestConfig.mDefeatAnim);
            // The random pick comes only from animList, so the win and defeat animations are never
            // chosen.
            Assert.Contains(ContestConfig.GetRandomAnim(), new[] { "sit", "standhowl" });
        }

        [Fact]
        public void AvatarInfoAnswersByIdAndType()
        {
            Fresh(typeof(AvatarInfomationConfig));
            AvatarInfomationConfig.LoadConfig("DogConfigs/AvatarInfomation");
            // The position is read as a Vector3.
            Assert.Equal(new Vector3(0f, 0.12f, 0.05f), AvatarInfomationConfig.GetAvatarInfomation(21001).positon);
            Assert.Equal("coat_01", AvatarInfomationConfig.GetAvatarNameByType("body"));
            // A type with no row gives an empty string, and an unknown id gives null.
            Assert.Equal(string.Empty, AvatarInfomationConfig.GetAvatarNameByType("foot"));
            Assert.Null(AvatarInfomationConfig.GetAvatarInfomation(1));
        }

        [Fact]
        public void AvatarBonesAnswerByClothId()
        {
            Fresh(typeof(AvatarBonesConfig));
            AvatarBonesConfig.LoadFromXml("DogConfigs/AvatarBones");
            // Cloth 21002 binds to three bones, kept in file order.
            Assert.Equal(new[] { "Bip01 Spine", "Bip01 Spine1", "Bip01 Neck" }, AvatarBonesConfig.GetAvatarBonesDictInfo(21002).bonesinfolist);
        }

        // item 0 names the states; each other item is a character with the weights of its states
        [Fact]
        public void CharactersAnswerStatesAndWeights()
        {
            Fresh(typeof(CharactorConfig));
            CharactorConfig.LoadConfig("DogConfigs/Character");
            // Index 2 of StateInfo names liedown.
            Assert.Equal("liedown", CharactorConfig.StateInfo[2].name);
            // The state weights of character 1 total 100.
            Assert.Equal(100, CharactorConfig.Characters[1].totalValue);
            // states[1] of character 2 holds the time value 10.
            Assert.Equal(10, CharactorConfig.Characters[2].states[1].time);
            // Item 0 is not a character, so key 0 is absent.
            Assert.False(CharactorConfig.Characters.ContainsKey(0));
        }

        // a collider of a pose answers its stroke type and animations
        [Fact]
        public void StrokeCollidersAnswerByPose()
        {
            Fresh(typeof(StrokePetConfig));
            StrokePetConfig.LoadConfig("DogConfigs/StrokePet");
            // The stroke type depends on both the collider and the pose: back in stand is a click,
            // head in sit a drag.
            Assert.Equal(StrokePetConfig.StrokeType.CLICK, StrokePetConfig.GetStrokeType("back_collider", "stand"));
            Assert.Equal(StrokePetConfig.StrokeType.DARG, StrokePetConfig.GetStrokeType("head_collider", "sit"));
            Assert.Equal("stand_head_stroke", StrokePetConfig.GetStrokeName("head_collider", "stand"));
            // A click stroke name is drawn from the pose's choices, so either back click is
            // accepted.
            Assert.Contains(StrokePetConfig.GetClickStrokeName("back_collider", "stand"), new[] { "stand_back_click", "stand_back_click2" });
            // GetStrokeData returns the whole row, here with a maxSpeed of 50.
            Assert.Equal(50, StrokePetConfig.GetStrokeData("head_collider", "stand").maxSpeed);
            // An unknown collider gives INVALID rather than null.
            Assert.Equal(StrokePetConfig.StrokeType.INVALID, StrokePetConfig.GetStrokeType("tail_collider", "stand"));
        }

        [Fact]
        public void AnimationBetweenStatesAnswersBySourceAndTarget()
        {
            Fresh(typeof(StateBetweenConfig));
            StateBetweenConfig.LoadConfig("DogConfigs/StateBetween");
            // The arguments are the source state, then the target state.
            AnimBetweenStates anim = StateBetweenConfig.GetAnimBetweenState("sit", "liedown");
            Assert.Equal("sit_liedown", anim.Name);
            Assert.Equal(2, anim.LoopTime);
            Assert.False(anim.FDisplace);
            // Transitions are one-way: the reverse pair has no entry.
            Assert.Null(StateBetweenConfig.GetAnimBetweenState("liedown", "sit"));
        }

        [Fact]
        public void StreetAnimationsAreKnownByName()
        {
            Fresh(typeof(StreetAnimConfig));
            StreetAnimConfig.LoadConfig("DogConfigs/StreetAnim");
            // isNeedLoad is true for pickmoney and false for run.
            Assert.True(StreetAnimConfig.isNeedLoad("pickmoney"));
            Assert.False(StreetAnimConfig.isNeedLoad("run"));
        }

        // the street's events, from the file StreetManager names; the distance is kept in tenths
        [Fact]
        public void StreetEventsAnswerById()
        {
            Fresh(typeof(StreetEventConfig));
            StreetEventConfig.StreetEventInfo_LoadFromXml("DogConfigs/PtStreetEventInfo");
            // StreetEventInfoList is indexed by event id; event 2 is the pick-money event with its
            // state name.
            StreetEventConfig.StreetEventInfo info = StreetEventConfig.StreetEventInfoList[2];
            Assert.Equal(2f, info.distance);
            Assert.Equal(EnumStreetEventType.ESET_PickMoney, info.EventType);
            Assert.Equal("pickmoney", info.statename);
            // positionz2 compares equal to the integer 4.
            Assert.Equal(4, info.positionz2);
        }

        // each scene loads its own dog AI file into the template machine; the street starts from "streetstand"
        [Fact]
        public void EachSceneLoadsItsStateMachine()
        {
            try
            {
                // GameData and newGameMain are added to one GameObject, and newGameMain.instance
                // is then used to set the scene.
                GameObject main = new GameObject("GameMain");
                main.AddComponent<GameData>();
                main.AddComponent<newGameMain>();
                foreach (newGameMain.GameScene scene in new[] {
                    newGameMain.GameScene._GAMEHOUSE, newGameMain.GameScene._FRIENDSHOUSE, newGameMain.GameScene._GAMEBACKYARD,
                    newGameMain.GameScene._FRIENDSBACKYARD, newGameMain.GameScene._GAMEKENNEL, newGameMain.GameScene._GAMEPARK,
                    newGameMain.GameScene._GAMESTREET, newGameMain.GameScene._GAMEBATHROOM, newGameMain.GameScene._GAMECONTEST,
                    newGameMain.GameScene._GAMENURSERY })
                {
                    newGameMain.instance.curScene = scene;
                    // Reset is called after each scene change. The start state asserted next shows
                    // that it rebuilt templemachine for that scene.
                    StateMachineConfig.Reset();
                    Assert.Equal(scene == newGameMain.GameScene._GAMESTREET ? "streetstand" : "stand", StateMachineConfig.templemachine.mCurrentState.Name);
                }
            }
            finally
            {
                // templemachine is static, so clearing it keeps the last scene's machine from
                // reaching other tests.
                StateMachineConfig.templemachine = null;
            }
        }
    }
}
