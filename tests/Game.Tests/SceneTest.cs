using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
    // a test on the engine stand-in's one scene: a fresh scene, and a saved-preferences folder of its own
    public abstract class SceneTest : IDisposable
    {
        protected readonly string PrefsDir;

        protected SceneTest()
        {
            // A new folder for each test, so one test's saved preferences never reach the next.
            PrefsDir = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(PrefsDir);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", PrefsDir);
            // Objects left by an earlier test are cleared.
            PlayerLoop.Reset();
            MyRequestChecker.CurRChecker = null;    // a game that starts has no request waiting for its answer
            StateMachineConfig.templemachine = null;    // nor a dog AI template loaded for an earlier scene
        }

        public virtual void Dispose()
        {
            // Reset again on dispose, so this test's objects do not outlive it.
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            // An IOException leaves the folder behind instead of failing the test.
            try { Directory.Delete(PrefsDir, true); } catch (IOException) { }
        }

        // a widget of the scene, found by its name (under its parent, if any)
        protected static T Widget<T>(string name, Transform parent = null) where T : Component
        {
            GameObject go = new GameObject(name);
            // A null parent leaves the object at the scene root.
            go.transform.parent = parent;
            return go.AddComponent<T>();
        }

        // the message MyExceptionManager shows on the screen (null when none)
        protected static string ScreenMessage()
        {
            GameObject note = GameObject.Find("ScreenMessageNote");
            // Null when no note object exists; the note is expected to carry a SpriteText.
            return note == null ? null : note.GetComponent<SpriteText>().Text;
        }
    }
}
