using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Game.Tests.Config
{
    // A config loader reads its file once (a static "isload" flag) into static tables. A test starts the loaders it
    // reads afresh (flag down, tables empty, lazy singleton dropped) and may write a file of its own under the Resources
    // path "ConfigTests/<name>". Afterwards those loaders are left afresh again, so the next reader loads the shipped file.
    public abstract class ConfigTestBase : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance and so its own folder, so files written by Data never
        /// meet another test's.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "config-tests-" + Guid.NewGuid().ToString("N"));
        readonly List<Type> m_loaders = new List<Type>();
        /// <summary>
        /// Taken at construction so Dispose puts back any language a test switches to.
        /// </summary>
        readonly LocalizationManager.LanguageType m_language = LocalizationManager.LanguageSign;

        protected ConfigTestBase()
        {
            PlayerLoop.Reset();
            PlayerLoop.ResourceRoots.Add(m_dir);
        }

        public void Dispose()
        {
            // Loaders are cleared again on the way out, so the next test loading without Fresh
            // still reads the shipped file rather than this test's data.
            foreach (Type loader in m_loaders)
            {
                Clear(loader);
            }
            LocalizationManager.LanguageSign = m_language;
            PlayerLoop.ResourceRoots.Remove(m_dir);
            PlayerLoop.Reset();
            // A folder that was never made, or cannot be deleted, throws an IOException that is
            // ignored, so cleanup never fails a test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        protected void Fresh(params Type[] loaders)
        {
            foreach (Type loader in loaders)
            {
                Clear(loader);
                // A type passed to Fresh twice is listed twice; Clear can run again on cleared
                // fields, so that is harmless.
                m_loaders.Add(loader);
            }
        }

        protected string Data(string name, string xml)
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "ConfigTests"));
            File.WriteAllText(Path.Combine(m_dir, "ConfigTests", name + ".xml"), xml);
            // Returned without ".xml", since Resources names take no extension and the temp folder
            // is one of the resource roots.
            return "ConfigTests/" + name;
        }

        static void Clear(Type loader)
        {
            foreach (FieldInfo f in loader.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // A const has no storage, and SetValue on it throws.
                if (f.IsLiteral)
                {
                    continue;
                }
                object value = f.GetValue(null);
                // Any writable static bool whose name holds "load" in any case, such as isload, is
                // taken as the read-once flag.
                if (f.FieldType == typeof(bool) && f.Name.ToLower().Contains("load") && !f.IsInitOnly)
                {
                    f.SetValue(null, false);
                }
                else if (f.FieldType == loader && !f.IsInitOnly)
                {
                    f.SetValue(null, null);
                }
                else if (value is IDictionary)
                {
                    ((IDictionary)value).Clear();
                }
                else if (value is IList && !(value is Array))
                {
                    ((IList)value).Clear();
                }
            }
        }
    }
}
