/*
 * Uses NetToyGame.instance as the receiver, so parsing an answer writes into a fresh GameData. The
 * OK answer sets the game id and best score, while the fail answer sets the game id and zeroes the
 * score; the request test checks bytes only.
 */
using System;
using System.IO;
using protocol;
using protocol.ToyGameProto.ClientRequest;
using UnityEngine;
using Xunit;

namespace Game.Tests.Protocol
{
    // ToyGameProto: the play request, and NetToyGame's answer to the best-score request that the toy games wait for
    public class ToyGameProtocolTests : SceneTest
    {
        /// <summary>
        /// Each test gets its own GameData, with Game_ID at -1 so that an id set by an answer is
        /// visible.
        /// </summary>
        public ToyGameProtocolTests()
        {
            new GameObject("GameData").AddComponent<GameData>();
            GameData.instance.Game_ID = -1; // as NetBase.GetGameScore leaves it
        }

        [Fact]
        public void PlayPushBallGame_RequestHasItsIdThenDogToyAndScore()
        {
            byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayPushBallGame(258, 7, 1000);
            // Two id bytes, then 258 as a little-endian int (2, 1, 0, 0), then 7 as an int, then
            // 1000 as 0xE8, 0x03, 0, 0.
            Assert.Equal(new byte[] { 0x62, 0x0A, 2, 1, 0, 0, 7, 0, 0, 0, 0xE8, 0x03, 0, 0 }, msg);
        }

        [Fact]
        public void GetGameScoreOK_GivesTheToyGamesTheirBestScore()
        {
            byte[] msg = Recorder.Message(2220, ins =>
            {
                ins.WriteInt(258);      // userdogid
                ins.WriteShort(3);      // gameid
                ins.WriteByte(1);       // gamemode
                ins.WriteInt(4321);     // score
                ins.WriteString("2013-11-08");
                ins.WriteInt(6);
            });
            Assert.True(ReceiveRequest.Parse(NetToyGame.instance, msg, 1));

            Assert.Equal(3, GameData.instance.Game_ID);
            Assert.Equal(4321, GameData.instance.Game_TopScore);
        }

        [Fact]
        public void GetGameScoreFail_LetsTheGameStartWithNoRecord()
        {
            // Starts from 99 so that the zero asserted below shows the fail answer reset it.
            GameData.instance.Game_TopScore = 99;
            PtKeyValueInfo err = new PtKeyValueInfo();
            err.Key = "err"; err.Value = "11001";
            // The fail answer opens with the error pair, then the dog id, game id and mode, with
            // no score.
            byte[] msg = Recorder.Message(2219, ins =>
            {
                METHODS.PtKeyValueInfo_Write(ins, err);
                ins.WriteInt(258);
                ins.WriteShort(4);
                ins.WriteByte(1);
            });
            Assert.True(ReceiveRequest.Parse(NetToyGame.instance, msg, 1));

            Assert.Equal(4, GameData.instance.Game_ID);
            Assert.Equal(0, GameData.instance.Game_TopScore);
        }
    }
}
