using System;
using System.IO;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.Logic
{
    // GetDropManager and DropControl: drops that fall in the house fly to the UI and are counted for the server
    public class DropTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, so files written by one test never reach another.
        /// </summary>
        readonly string m_dir;

        public DropTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "drop-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            // Whatever the game writes under UNITY_PERSISTENT_DATA_PATH lands in this folder,
            // which Dispose removes.
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", m_dir);
            // Objects left by an earlier test would otherwise keep running in these frames.
            PlayerLoop.Reset();
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            // A file still held open makes Delete throw. The IOException is swallowed so cleanup
            // never fails a test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // the house as the scene has it: cameras, "GetDropManager", the player's role
        static GetDropManager HouseWithDropManager()
        {
            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<newGameMain>();
            newGameMain.instance.curScene = newGameMain.GameScene._GAMEHOUSE;
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = 7;
            GameData.instance.SetUserRoleList(role);
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            new GameObject("EZGUI_Camera").AddComponent<Camera>();
            // the pick-up effect of the art: a particle system
            ((GameObject)Resources.Load("01_Particles/Object/Tool/getgold")).AddComponent<ParticleSystem>();
            GameObject manager = new GameObject("GetDropManager");
            manager.AddComponent<GetDropManager>();
            // This frame runs the manager's start-up. ExpDrop looks up ExpContainer, so it needs
            // this frame to have run first.
            PlayerLoop.RunFrame(0.02f);
            return GetDropManager.instance;
        }

        // one drop as CreateExpForDog lays it: "<type>_<value>" in its container, the DropControl on the model inside
        static GameObject ExpDrop(int value)
        {
            // The name is read as "<type>_<value>". The 3 after the underscore is what gets
            // counted.
            GameObject drop = new GameObject(GameDefines.drop_exp_normal + "_" + value);
            drop.transform.parent = GameObject.Find("ExpContainer").transform;
            drop.transform.position = new Vector3(0, 4, 0);
            GameObject model = new GameObject("exp");
            model.transform.parent = drop.transform;
            model.AddComponent<Animation>();
            model.AddComponent<DropControl>();
            return drop;
        }

        [Fact]
        public void ADropLeftOnTheFloorIsCollectedByItselfAndCounted()
        {
            GetDropManager manager = HouseWithDropManager();
            // in the bathroom or while a message is pending nothing is sent: the pick-up is only counted
            manager.PutOnOffSendToServer(false);
            GameObject drop = ExpDrop(3);

            // The cap is 2000 frames of 0.05 s, which is 100 s. The loop ends once the drop has
            // been destroyed.
            for (int i = 0; i < 2000 && drop != null; i++)
            {
                PlayerLoop.RunFrame(0.05f);
            }

            // A destroyed Unity object equals null only through its own == operator, so
            // Assert.Null would not see it.
            Assert.True(drop == null);
            Assert.Equal(3, manager.Get_NormalExp_AllValue);
            Assert.Equal(0, manager.Had_SendToServerForExp);
        }
    }
}
