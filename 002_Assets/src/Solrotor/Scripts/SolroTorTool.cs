/*
 * Enables or disables BoxColliders on one GameObject, or on it and all its descendants. A null
 * object is ignored, and an object without a BoxCollider is left as it is.
 */
using UnityEngine;

namespace SolroTor
{
    /// <summary>
    /// 公司通用工具
    /// </summary>
    public static class SolroTorTool
    {
        // 打开/关闭物体(和子物体)上的 BoxCollider, 用来在过渡时屏蔽点击
        public static void Dis_EnableBoxCollider(GameObject obj, bool enable, bool includeChildren)
        {
            if (obj == null)
                return;
            if (includeChildren)
            {
                // Searches obj itself too, but skips inactive children.
                foreach (BoxCollider box in obj.GetComponentsInChildren<BoxCollider>())
                {
                    box.enabled = enable;
                }
            }
            else
            {
                BoxCollider box = obj.GetComponent<BoxCollider>();
                if (box != null)
                    box.enabled = enable;
            }
        }
    }
}
