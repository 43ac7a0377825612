/*
 * Loads Java plugins by name and caches them. LoadPlugin first returns any cached entry. On
 * Android it then asks a Java wrapper class's static initPlugin for an instance of the named
 * class, and wraps a non-null result in a ProtocolShare. Failed loads are logged, return null and
 * are not cached, so a later call tries again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CalneTia {
    // 按名字加载Java插件(com.solrotor.plugin.<名字>), 游戏里通过它加载的是分享插件
    public class PluginManager
    {
        private static PluginManager s_Instance;

        /// <summary>
        /// Created on first use; a plain C# object, not a component.
        /// </summary>
        public static PluginManager Instance {
            get {
                if (null == s_Instance) {
                    s_Instance = new PluginManager();
                }
                return s_Instance;
            }
        }

        private Dictionary<string, PluginProtocol> mPluginsDict = new Dictionary<string, PluginProtocol>();

        public PluginProtocol LoadPlugin(string pluginName)
        {
            PluginProtocol plugin = null;
            // Null or empty names return null without logging.
            if (string.IsNullOrEmpty(pluginName)) {
                return plugin;
            }

            if (mPluginsDict.TryGetValue(pluginName, out plugin)) {
                return plugin;
            }

            if (Application.platform == RuntimePlatform.Android) {
                string className = "com.solrotor.plugin." + pluginName;
                using (AndroidJavaClass _wrapperClass = new AndroidJavaClass("com.solrotor.plugin.PluginWrapper"))
                {
                    AndroidJavaObject jObj = _wrapperClass.CallStatic<AndroidJavaObject>("initPlugin", className);
                    if (null != jObj) {
                        // Every loaded plugin is wrapped as ProtocolShare, whatever its name.
                        plugin = new ProtocolShare();
                        PluginUtils.InitJavaPlugin(plugin, jObj, className);
                        mPluginsDict.Add(pluginName, plugin);
                    }
                }
            }

            if (null == plugin) {
                PluginUtils.OutputLog("PluginManager", "Plugin " + pluginName + " not loaded.");
            }
            return plugin;
        }
    }
}
