/*
 * Exposes share plugin operations as named Java calls, routed through PluginUtils to the Java
 * object registered for this instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CalneTia {
    public class ProtocolShare : PluginProtocol
    {
        public ProtocolShare()
        {
            //do-nothing
        }

        public void ConfigDeveloperInfo(Dictionary<string, string> devInfo)
        {
            // An empty map is logged and dropped here; a null one throws at Count.
            if (devInfo.Count == 0)
            {
                PluginUtils.OutputLog("ProtocolShare", "The developer info is empty!");
                return;
            }
            PluginUtils.CallJavaFuncWithDictParam(this, "configDeveloperInfo", devInfo);
        }

        public void Share(Dictionary<string, string> info)
        {
            // Null or empty info is ignored by PluginUtils without a log.
            PluginUtils.CallJavaFuncWithDictParam(this, "share", info);
        }

        public void Logout()
        {
            PluginUtils.CallJavaVoidFunc(this, "logout");
        }
    }
}
