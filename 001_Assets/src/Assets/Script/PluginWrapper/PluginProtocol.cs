/*
 * Base for C# plugin wrappers; SetDebugMode forwards a flag to the wrapped Java object's
 * setDebugMode.
 */
using UnityEngine;

namespace CalneTia {
    // Java插件在C#端的基类: 各插件(如 ProtocolShare)通过 PluginUtils 调用自己的Java对象
    public class PluginProtocol
    {
        public void SetDebugMode(bool bDebug)
        {
            PluginUtils.CallJavaFunctionWithOneParam(this, "setDebugMode", bDebug);
        }
    }
}
