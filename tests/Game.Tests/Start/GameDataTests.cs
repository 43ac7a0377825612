/*
 * Tests GameData on its own, as one component in a fresh scene. It covers the account memory kept
 * in PlayerPrefs across a simulated restart, the dog list built from several packets and then
 * changed, goods counted down on use, and the street range that GetStreetLodgerListOK widens or
 * restarts. Restart clears the scene and changes the preferences path to another folder and back,
 * so the next GameData reads its data again from PrefsDir.
 */
using System;
using System.IO;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
    // GameData: the account memory kept in PlayerPrefs and the role data the network handlers set
    public class GameDataTests : SceneTest
    {
        static GameData StartGameData()
        {
            return new GameObject("GameData").AddComponent<GameData>();
        }

        // the game starts again: objects are gone and the preferences are read back from the file
        void Restart()
        {
            PlayerLoop.Reset();
            string other = Path.Combine(PrefsDir, "other");
            Directory.CreateDirectory(other);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", other);
            // A preferences read takes place while the path points at the empty "other" folder;
            // the path then goes back, so the next read uses PrefsDir's file.
            PlayerPrefs.HasKey("x");
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", PrefsDir);
        }

        [Fact]
        public void LoginIsRememberedAcrossARestart()
        {
            GameData data = StartGameData();
            // A GameData with no saved account counts as a guest.
            Assert.True(data.IsGuestAccount);
            // UILogin.LoginSucessUpdate and NetBase.On_AS2C_UserLoginOK
            data.SetLastSucessAccount("dog@example.com", "secret1");
            data.CreatAcountInfo("dog@example.com", "secret1");
            data.LastSucessID = 4711;

            Restart();
            data = StartGameData();

            // The component created after the restart becomes GameData.instance.
            Assert.Same(data, GameData.instance);
            Assert.False(data.IsGuestAccount);
            Assert.Equal("dog@example.com", data.LastSucuessAccount);
            Assert.Equal("secret1", data.LastSucessPw);
            Assert.Equal(4711, data.LastSucessID);
            GameData.CtAccounINFO info = Assert.Single(data.AccounDict.Values);
            Assert.Equal("dog@example.com", info.Account);
            // UILogin.Click_SelectAccountInfo fills the fields from the remembered account
            data.IsContainSetCurAccout("dog@example.com");
            Assert.Equal("dog@example.com", data.CurCount);
            Assert.Equal("secret1", data.CurPW);
        }

        [Fact]
        public void ForgottenAccountsStayForgottenAndMacLoginIsGuest()
        {
            GameData data = StartGameData();
            data.CreatAcountInfo("a@example.com", "pw-a-1");
            data.CreatAcountInfo("b@example.com", "pw-b-1");
            data.SetLastSucessAccount("b@example.com", "pw-b-1");
            // UILogin.Click_ComFirmDelAccontInfo, then UILogin.LoginWithMac
            data.DeleteOneConuntInfo("a@example.com");
            // Clearing the last account empties its saved password, so the next start counts as a
            // guest, while b stays in AccounDict.
            data.ClearLaseAccounInfo();

            Restart();
            data = StartGameData();

            Assert.True(data.IsGuestAccount);
            Assert.Equal(string.Empty, data.LastSucessPw);
            GameData.CtAccounINFO info = Assert.Single(data.AccounDict.Values);
            Assert.Equal("b@example.com", info.Account);
            Assert.Equal("pw-b-1", info.PassWord);
        }

        static PtCntUserDogInfo Dog(int userdogid, int dogitemid)
        {
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = userdogid;
            dog.DogItemID = dogitemid;
            return dog;
        }

        [Fact]
        public void DogsOfTheEnterGamePacketsAreFoundByDogID()
        {
            GameData data = StartGameData();
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = 7;
            // NetBase.On_LS2C_UserEnterGameOK_Send1, then two Send6 packets (orderid 0 clears the list first)
            data.SetUserRoleList(role);
            // The list is cleared here by hand; the two SetUserDogList calls then append 2 and 1
            // dogs, giving the 3 checked below.
            data.RoleInfo.DogList.Clear();
            PtCntUserDogList first = new PtCntUserDogList();
            first.Add(Dog(101, 10001));
            first.Add(Dog(102, 10002));
            data.SetUserDogList(first);
            PtCntUserDogList second = new PtCntUserDogList();
            second.Add(Dog(103, 10003));
            data.SetUserDogList(second);

            Assert.Equal(3, data.RoleInfo.DogList.Count);
            Assert.Equal(10002, data.GetCntDogInfoByDogID(102).DogItemID);
            PtCntUserDogInfo found;
            // The out overload finds the dog that the second packet added.
            data.GetCntDogInfoByDogID(103, out found);
            Assert.Equal(10003, found.DogItemID);
            // An id with no matching dog gives null.
            Assert.Null(data.GetCntDogInfoByDogID(999));

            // NetBehavior.On_LS2C_ChangeDogNameOK and NetBase.On_LS2C_DestroyDogOK
            data.UpdateDogName(102, "Rex");
            // After the delete 3 - 1 = 2 dogs are left, and the renamed dog 102 keeps its new
            // name.
            data.DeleteDog(101);
            Assert.Equal("Rex", data.GetCntDogInfoByDogID(102).NickName);
            Assert.Null(data.GetCntDogInfoByDogID(101));
            Assert.Equal(2, data.RoleInfo.DogList.Count);
        }

        [Fact]
        public void UsedGoodsAreCountedDownAndTheLastOneLeavesTheBag()
        {
            GameData data = StartGameData();
            PtCntUserGoodsList bag = new PtCntUserGoodsList();
            PtCntUserGoodsInfo food = new PtCntUserGoodsInfo();
            food.GoodsID = 5001;
            food.Num = 2;
            bag.Add(food);
            PtCntUserGoodsInfo soap = new PtCntUserGoodsInfo();
            soap.GoodsID = 5002;
            soap.Num = 1;
            bag.Add(soap);
            data.SetUserGoodsBag(bag);

            // NetBehavior.On_LS2C_UseDogCareGoodsOK
            data.ConsumeUserGoodsNum(5001);
            data.ConsumeUserGoodsNum(5002);
            data.ConsumeUserGoodsNum(5999);

            PtCntUserGoodsInfo left = (PtCntUserGoodsInfo)Assert.Single(data.RoleInfo.GoodsBag);
            Assert.Equal(5001, left.GoodsID);
            Assert.Equal(1, left.Num);
        }

        /// <summary>
        /// Builds one lodger per house number given, in the order given.
        /// </summary>
        static PtCntStreetLodgerList Lodgers(params int[] houses)
        {
            PtCntStreetLodgerList list = new PtCntStreetLodgerList();
            foreach (int house in houses)
            {
                PtCntStreetLodgerInfo lodger = new PtCntStreetLodgerInfo();
                lodger.HouseNo = house;
                list.Add(lodger);
            }
            return list;
        }

        [Fact]
        public void StreetRangeGrowsBothWaysFromTheFirstList()
        {
            GameData data = StartGameData();
            // NetStreet.On_MS2C_GetStreetLodgerListOK: runway 0 starts again, 1 goes on, 2 goes back
            data.GetStreetLodgerListOK(20, 0, Lodgers(20, 21, 22));
            data.GetStreetLodgerListOK(23, 1, Lodgers(23, 24));
            data.GetStreetLodgerListOK(19, 2, Lodgers(19, 18));

            Assert.Equal(18, data.street_start);
            Assert.Equal(24, data.street_end);
            Assert.True(data.StreetPlayer.ContainsKey(24));

            // Runway 0 starts again: the range becomes 50..50 and the lodgers of the old range
            // leave StreetPlayer, which is keyed by house number.
            data.GetStreetLodgerListOK(50, 0, Lodgers(50));
            Assert.Equal(50, data.street_start);
            Assert.Equal(50, data.street_end);
            Assert.False(data.StreetPlayer.ContainsKey(24));
        }
    }
}
