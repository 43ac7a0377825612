/*
 * Links C# plugin objects to their Java counterparts through Unity's Android JNI wrappers.
 * InitJavaPlugin registers each PluginProtocol with a Java object and class name, filling two
 * static lookup tables. The Call helpers then look up that Java object and invoke a named method
 * on it, converting string dictionaries to a java.util.HashMap when needed. Every Java call is
 * guarded by an Android platform check, so on other platforms the helpers do nothing and return
 * defaults. A few static utilities call Java helper classes directly with the current Unity
 * activity.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CalneTia {
    public class PluginUtils
    {
        public static AndroidJavaObject UnityActivity {
            get {
                // The activity is fetched once and cached; off Android it stays null.
                if (null == mUnityActivity && Application.platform == RuntimePlatform.Android) {
                    using (AndroidJavaClass _playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        mUnityActivity = _playerClass.GetStatic<AndroidJavaObject>("currentActivity");
                    }
                }
                return mUnityActivity;
            }
        }

        public static void InitPluginSystem()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass _utilsClass = new AndroidJavaClass("com.solrotor.plugin.PluginWrapper"))
                {
                    _utilsClass.CallStatic("initFromNativeActivity", UnityActivity);
                }
            }
        }

        public static int GetLanguageType()
        {
            // 1 is the result on every platform other than Android; on Android the Java byte
            // return is widened to int.
            int type = 1;
            if (Application.platform == RuntimePlatform.Android)
            {
                type = UnityActivity.Call<byte>("getCurrentLanguage");
            }
            return type;
        }

        public static bool CheckAppInstalled(string packageName)
        {
            bool isInstalled = false;
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass _utilsClass = new AndroidJavaClass("com.solrotor.plugin.Utils"))
                {
                    isInstalled = _utilsClass.CallStatic<bool>("checkAppInstalled", UnityActivity, packageName);
                }
            }
            return isInstalled;
        }

		public static void Copy(string text) {
			if (Application.platform == RuntimePlatform.Android) {
				using (AndroidJavaClass _utilsClass = new AndroidJavaClass ("com.solrotor.plugin.Utils")) {
					_utilsClass.CallStatic ("copy", UnityActivity, text);
				}
			}
		}

        /// <summary>
        /// Maps each registered plugin to its Java object; s_JObjPluginDict holds the reverse
        /// lookup from Java class name to plugin.
        /// </summary>
        private static Dictionary<PluginProtocol, PluginJavaData> s_PluginObjDict = new Dictionary<PluginProtocol, PluginJavaData>();
        private static Dictionary<string, PluginProtocol> s_JObjPluginDict = new Dictionary<string, PluginProtocol>();
        

        private static AndroidJavaObject mUnityActivity;

		public static void InitJavaPlugin(PluginProtocol plugin, AndroidJavaObject jObj, string className) {
            PluginJavaData data = new PluginJavaData();
            data.jObj = jObj;
            data.jclassName = className;

            SetPluginJavaData(plugin, data);
        }

        public static AndroidJavaObject CreateJavaDictionaryObject(Dictionary<string, string> paramsDict) {
            AndroidJavaObject obj = new AndroidJavaObject("java.util.HashMap");
            // The put method ID is resolved once here and reused for every entry in the loop.
            System.IntPtr putMethod = AndroidJNIHelper.GetMethodID(obj.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
            object[] inValues = new object[2];
            // Keys and Values of the same Dictionary enumerate in matching order, so walking both
            // together pairs each key with its own value.
            using (var dictKeys = paramsDict.Keys.GetEnumerator())
            using (var dictValues = paramsDict.Values.GetEnumerator())
            {
                while (dictKeys.MoveNext() && dictValues.MoveNext())
                {
                    // Each C# string is wrapped as a java.lang.String and the wrapper is disposed
                    // right after put; the returned map is not disposed here and is left to the
                    // caller.
                    using (AndroidJavaObject _keyObj = new AndroidJavaObject("java.lang.String", dictKeys.Current))
                    using (AndroidJavaObject _valObj = new AndroidJavaObject("java.lang.String", dictValues.Current))
                    {
                        inValues[0] = _keyObj;
                        inValues[1] = _valObj;
                        AndroidJNI.CallObjectMethod(obj.GetRawObject(), putMethod, AndroidJNIHelper.CreateJNIArgArray(inValues));
                    } 
                }
            }

            return obj;
        }

        public static void SetPluginJavaData(PluginProtocol keyObj, PluginJavaData data) {
            // Removing first lets a plugin be registered again with new data, but the reverse Add
            // throws ArgumentException if the class name is already present, after the first table
            // has already been updated.
            s_PluginObjDict.Remove(keyObj);
            s_PluginObjDict.Add(keyObj, data);
            
            s_JObjPluginDict.Add(data.jclassName, keyObj);
        }

        public static PluginJavaData GetPluginJavaData(PluginProtocol keyObj) {
            PluginJavaData data = null;
            // Returns null for a plugin that was never registered, which the Call helpers treat as
            // a no-op.
            if (s_PluginObjDict.ContainsKey(keyObj))
            {
                data = s_PluginObjDict[keyObj];
            }

            return data;
        }

		public static string CallJavaStringFuncWithName(PluginProtocol thiz, string funcName) {
            string retStr = string.Empty;
			// A null plugin or empty function name returns string.Empty, as do any non-Android
			// platform and an unregistered plugin.
			if (null == thiz ||
                string.IsNullOrEmpty(funcName)) {
                return retStr;
            }

			if (Application.platform == RuntimePlatform.Android) {
                PluginJavaData data = GetPluginJavaData(thiz);
                if (null == data) {
                    return retStr;
                }
                retStr = data.jObj.Call<string>(funcName);
            }

            return retStr;
        }

        public static void CallJavaFunctionWithOneParam<T>(PluginProtocol thiz, string funcName, T param) {
            if (null == thiz ||
                string.IsNullOrEmpty(funcName)) {
                return;
            }

            if (Application.platform == RuntimePlatform.Android) {
                PluginJavaData data = GetPluginJavaData(thiz);
                if (null == data) {
                    return;
                }
                data.jObj.Call(funcName, param);
            }
        }

        public static void CallJavaVoidFunc(PluginProtocol thiz, string funcName) {
            if (null == thiz ||
                string.IsNullOrEmpty(funcName)) {
                return;
            }

            if (Application.platform == RuntimePlatform.Android) {
                PluginJavaData data = GetPluginJavaData(thiz);
                if (null == data) {
                    return;
                }
                data.jObj.Call(funcName);
            }
        }

        public static void CallJavaFuncWithDictParam(PluginProtocol thiz, string funcName, Dictionary<string, string> info) {
            // A null or empty dictionary is skipped entirely, so no Java call is ever made with an
            // empty map.
            if (null == thiz ||
                string.IsNullOrEmpty(funcName) ||
                null == info || info.Count == 0) {
                return;
            }

            if (Application.platform == RuntimePlatform.Android) {
                PluginJavaData data = GetPluginJavaData(thiz);
                if (null == data) {
                    return;
                }
                AndroidJavaObject objInfo = PluginUtils.CreateJavaDictionaryObject(info);
                data.jObj.Call(funcName, objInfo);
            }
        }

        public static void OutputLog(string logTag, string msg)
        {
            Debuger.Log(logTag + ": " + msg);
        }
    }
}
