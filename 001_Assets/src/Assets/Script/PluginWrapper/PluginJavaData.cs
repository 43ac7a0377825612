/*
 * Pairs a plugin's Java object with the name of its Java class.
 */
using UnityEngine;

namespace CalneTia {
    // 插件对应的Java对象及其类名
    public class PluginJavaData
    {
        public AndroidJavaObject jObj;
        public string jclassName;
    }
}
