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
            PrefsDir = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(PrefsDir);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", PrefsDir);
            PlayerLoop.Reset();
        }

        public virtual void Dispose()
        {
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            try { Directory.Delete(PrefsDir, true); } catch (IOException) { }
        }
    }
}
