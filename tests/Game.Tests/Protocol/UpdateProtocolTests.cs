/*
 * Builds role, self-info and bag-item structs, writes them as the server's push messages, and
 * parses them into a recording proxy or into NetUpdate.instance. NetUpdate.instance changes
 * GameData's goods bag and raises buyGoodsResultEvent. The tests show that an update replaces an
 * item's count, a count of zero removes the item, and a received item is added once.
 */
using System;
using System.IO;
using protocol;
using protocol.UpdateProto.ClientRequest;
using UnityEngine;
using Xunit;

namespace Game.Tests.Protocol
{
    // UpdateProto: the server's pushes of changed user data, and NetUpdate's rules for the goods bag
    public class UpdateProtocolTests : SceneTest
    {
        /// <summary>
        /// Only id, unique id and count vary between tests; the expire time and name are empty
        /// strings.
        /// </summary>
        static PtCntUserGoodsInfo Goods(int id, string unique, int num)
        {
            PtCntUserGoodsInfo g = new PtCntUserGoodsInfo();
            g.GoodsID = id; g.UniqueID = unique; g.Num = num; g.ExpireTime = ""; g.C_GoodsName = "";
            return g;
        }

        [Fact]
        public void UpdateUserRole2C_ReachesTheReceiverWithTheRoleAndItsSelfInfo()
        {
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = 10086; role.RoleName = "小白"; role.Gender = 2; role.Level = 7; role.Gold = 1500;
            role.HouseNo = 33; role.TakeGoldBagTime = "2013-11-08 10:00:00"; role.InGuildID = 12;
            role.C_MyInviteCode = "AB12";
            PtCntUserSelfInfo self = new PtCntUserSelfInfo();
            self.UserID = 10086; self.GainFatigue = 40; self.OpenedDogShowNum = 1; self.UnlockDogs = "3,5";
            PtAdScoreInfo ad = new PtAdScoreInfo();
            ad.AdID = "tapjoy"; ad.LeftAdScore = 20; ad.LastGetTime = "2013-11-07"; ad.ConvertRate = 3;
            self.C_AdScoreList.Add(ad);

            // The role is written before the self info, the same order as the callback's two
            // arguments.
            byte[] msg = Recorder.Message(1190, ins =>
            {
                METHODS.PtCntUserRoleInfo_Write(ins, role);
                METHODS.PtCntUserSelfInfo_Write(ins, self);
            });

            Recorder rec;
            Assert.True(ReceiveRequest.Parse(Recorder.For<IReceiveRequest>(out rec), msg, 1));

            object[] args = rec.Single("On_LS2C_UpdateUserRole2C");
            PtCntUserRoleInfo r = (PtCntUserRoleInfo)args[0];
            // The byte and int types in the expected array must match the fields' types, since
            // object equality does not treat 2 and (byte)2 as equal.
            Assert.Equal(new object[] { 10086, "小白", (byte)2, (byte)7, 1500, 33, "2013-11-08 10:00:00", 12, "AB12" },
                         new object[] { r.UserID, r.RoleName, r.Gender, r.Level, r.Gold, r.HouseNo, r.TakeGoldBagTime, r.InGuildID, r.C_MyInviteCode });
            // the dog list and the goods bag come in messages of their own: a role read off the wire holds empty ones
            Assert.Empty(r.DogList);
            Assert.Empty(r.GoodsBag);
            PtCntUserSelfInfo s = (PtCntUserSelfInfo)args[1];
            // GainFatigue is a short field, so 40 is cast before comparing.
            Assert.Equal((short)40, s.GainFatigue);
            Assert.Equal("3,5", s.UnlockDogs);
            PtAdScoreInfo a = (PtAdScoreInfo)Assert.Single(s.C_AdScoreList);
            Assert.Equal(new object[] { "tapjoy", 20, "2013-11-07", 3 }, new object[] { a.AdID, a.LeftAdScore, a.LastGetTime, a.ConvertRate });
        }

        [Fact]
        public void GoodsPushes_ChangeTheBagEntryOfThatItem_AndDropItWhenNoneIsLeft()
        {
            // The bag starts with 5 of 3001 and 1 of 3002.
            GameData data = new GameObject("GameData").AddComponent<GameData>();
            data.RoleInfo.GoodsBag.Add(Goods(3001, "u1", 5));
            data.RoleInfo.GoodsBag.Add(Goods(3002, "u2", 1));

            // consumed 1 of 3002: none left
            byte[] consume = Recorder.Message(1195, ins =>
            {
                // The consume push carries the item twice, the second time with count 0; after
                // parsing, 3002 is gone from the bag.
                METHODS.PtCntUserGoodsInfo_Write(ins, Goods(3002, "u2", 1));
                METHODS.PtCntUserGoodsInfo_Write(ins, Goods(3002, "u2", 0));
            });
            Assert.True(ReceiveRequest.Parse(NetUpdate.instance, consume, 1));
            // 3001 now 8
            byte[] update = Recorder.Message(1193, ins => METHODS.PtCntUserGoodsInfo_Write(ins, Goods(3001, "u1", 8)));
            // The update sets 3001 to 8 rather than adding to its count, which would have given 5
            // + 8 = 13.
            Assert.True(ReceiveRequest.Parse(NetUpdate.instance, update, 1));

            // Only 3001 is left in the bag.
            PtCntUserGoodsInfo left = (PtCntUserGoodsInfo)Assert.Single(GameData.instance.RoleInfo.GoodsBag);
            Assert.Equal(3001, left.GoodsID);
            Assert.Equal(8, left.Num);
        }

        [Fact]
        public void ReceiveUserGoods2C_AddsTheNewItemAndTellsTheWaitingBuyer()
        {
            // A fresh GameData, so the bag starts empty.
            new GameObject("GameData").AddComponent<GameData>();
            // Stays -1 if the event never fires or fires with ok false.
            int bought = -1;
            NetUpdate.BuyGoodsResultDelegate handler = (ok, goodsid) => { if (ok) bought = goodsid; };
            // The event is static, so the handler is removed in finally to keep it from firing in
            // later tests.
            NetUpdate.buyGoodsResultEvent += handler;
            try
            {
                byte[] msg = Recorder.Message(1194, ins =>
                {
                    METHODS.PtCntUserGoodsInfo_Write(ins, Goods(5005, "t1", 1));
                    // The push carries the item twice, yet the bag gets one entry with count 1 and
                    // the event reports 5005.
                    METHODS.PtCntUserGoodsInfo_Write(ins, Goods(5005, "t1", 1));
                });
                Assert.True(ReceiveRequest.Parse(NetUpdate.instance, msg, 1));
            }
            finally
            {
                NetUpdate.buyGoodsResultEvent -= handler;
            }
            Assert.Equal(5005, bought);
            PtCntUserGoodsInfo got = (PtCntUserGoodsInfo)Assert.Single(GameData.instance.RoleInfo.GoodsBag);
            Assert.Equal(1, got.Num);
        }
    }
}
