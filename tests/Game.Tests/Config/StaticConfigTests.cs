using System.Collections;
using protocol;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/Scripts/CommonLib/StaticConfig: mall, friend-dog actions, furniture interactions, tips, exchange, free strength, colliders
    public class StaticConfigTests : ConfigTestBase
    {
        // a mall entry answers by goods id; an unknown id answers false with an empty entry
        [Fact]
        public void GoodsMallAnswersByGoodsId()
        {
            Fresh(typeof(GoodsMallManager));
            GoodsMallManager.LoadFromXml("DogConfigs/PtGoodsMallInfo");
            PtGoodsMallInfo info;
            Assert.True(GoodsMallManager.GoodsMall_GetDictInfo(98001, out info));
            Assert.Equal(10, info.CurrCashPrice);
            Assert.Equal((byte)1, info.IsHotSell);
            // An unknown id answers false and leaves an empty entry in info.
            Assert.False(GoodsMallManager.GoodsMall_GetDictInfo(5, out info));
            Assert.Equal(0, info.GoodsID);
        }

        // a mall list read from a string replaces the one before
        [Fact]
        public void GoodsMallFromStringReplacesList()
        {
            Fresh(typeof(GoodsMallManager));
            GoodsMallManager.LoadFromXml("DogConfigs/PtGoodsMallInfo");
            GoodsMallManager.LoadStringXMl("<Items><Data MallID=\"9\" GoodsID=\"21001\" CurrCashPrice=\"0\" CurrGoldPrice=\"300\" CurrGemPrice=\"0\" NeedMallLevel=\"1\" ViewClass=\"head\" IsHotSell=\"0\" IsNewSell=\"1\"/></Items>");
            Assert.True(GoodsMallManager.GoodsMall_IsExistDictInfo(21001));
            // 98001 came from the file read first; it is gone after the string load.
            Assert.False(GoodsMallManager.GoodsMall_IsExistDictInfo(98001));
        }

        // an action of a friendship value, the reply to it, and its animations
        [Fact]
        public void FriendDogActionsAnswerByFriendValueAndName()
        {
            Fresh(typeof(FriendDogActionConfig));
            FriendDogActionConfig.LoadConfig("DogConfigs/FriendDogAction");
            // Friendship 10 offers only sniff, so the random pick is fixed here.
            Assert.Equal("sniff", FriendDogActionConfig.GetRandomAction(10));
            Assert.Equal("sniffback", FriendDogActionConfig.GetRelativeAction("sniff"));
            ArrayList anims = FriendDogActionConfig.GetActionList("playtogether");
            Assert.Equal(2, anims.Count);
            Assert.Equal(3, ((FriendDogActionConfig.AnimationCell)anims[1]).loopTime);
            // An action missing from the file answers null.
            Assert.Null(FriendDogActionConfig.GetActionList("bark"));
        }

        // an interaction answers by id with its points; an empty data type reads 0
        [Fact]
        public void FurnitureInteractionsAnswerById()
        {
            Fresh(typeof(FurniInteractConfig));
            FurniInteractConfig.LoadFromXml("DogConfigs/FurniInteract");
            Assert.Equal(new[] { "liepoint_1", "liepoint_2" }, FurniInteractConfig.GetFurniInteractInfo(2).point_list);
            Assert.Equal("SIT", FurniInteractConfig.GetFurniInteractInfo(1).interactName);
            // An empty dataType reads 0.
            Assert.Equal((byte)0, FurniInteractConfig.GetFurniInteractInfo(3).dataType);
        }

        // a tip is drawn from the texts of the player's language
        [Fact]
        public void GameStrategyGivesATipInThePlayersLanguage()
        {
            Fresh(typeof(GameStrategyConfig));
            GameStrategyConfig.LoadFromXml("DogConfigs/GameStrategy");
            // Without a language set, the tips come from the Chinese texts, and either one may be
            // drawn.
            Assert.Contains(GameStrategyConfig.GetRandomContext(), new[] { "每天登录可以领取奖励", "给狗狗洗澡可以提高清洁度" });
        }

        // each ingredient leads to its recipe; recipes are kept in sort order
        [Fact]
        public void GoodsExchangeAnswersByIngredient()
        {
            Fresh(typeof(GoodsExchangeConfig));
            GoodsExchangeConfig.LoadConfig("DogConfigs/PtGoodsExchangeInfo");
            // 51006 is an ingredient; the lookup goes from it to the recipe that uses it.
            GoodsExchangeConfig.GoodsExchangeInfo hat = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(51006);
            Assert.Equal(21001, hat.TargetGoodsID);
            Assert.False(hat.CanUseCash);
            // UseGoodsNum is indexed by ingredient position; the fourth ingredient needs two.
            Assert.Equal(2, GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(51001).UseGoodsNum[3]);
            // Keys come out in sort order, not in file order.
            Assert.Equal(new[] { 21001, 31001 }, GoodsExchangeConfig.ExchangeGoodsList.Keys);
        }

        // channel 1 takes the first channel texts, the others the second
        [Fact]
        public void FreeStrengthChannelsAreRead()
        {
            Fresh(typeof(FreeStrengthInfoConfig));
            FreeStrengthInfoConfig.LoadConfig("DogConfigs/FreeStrengthInfo");
            // The list keeps file order; entry 0 is the Unity channel.
            FreeStrengthInfoConfig.ChannelInfo unity = (FreeStrengthInfoConfig.ChannelInfo)FreeStrengthInfoConfig.FreeStrengthInfoList[0];
            FreeStrengthInfoConfig.ChannelInfo tapjoy = (FreeStrengthInfoConfig.ChannelInfo)FreeStrengthInfoConfig.FreeStrengthInfoList[1];
            Assert.Equal(FreeStrengthInfoConfig.EChannelType.Unity, unity.ChannelType);
            Assert.Equal(DogsGameDefines.ChannelName1, unity.ChannelName);
            // Every channel but 1 takes the second channel texts.
            Assert.Equal(DogsGameDefines.ChannelDesc2, tapjoy.ChannelDesc);
        }

        [Fact]
        public void DynamicCollidersAreKnownByName()
        {
            Fresh(typeof(DynamicColliderConfig));
            DynamicColliderConfig.LoadConfig("DogConfigs/DynamicCollider");
            // Colliders come back in file order, as a non-generic list.
            Assert.Equal(new object[] { "head_collider", "back_collider" }, DynamicColliderConfig.GetDynamicColliders().ToArray());
            Assert.True(DynamicColliderConfig.IsCollider("back_collider"));
            Assert.False(DynamicColliderConfig.IsCollider("tail_collider"));
        }
    }
}
