using UnityEngine;

/// <summary>
/// AI 移动目标物体上的标记组件(BehaviourMove 从 mAItargetObject 上取)
/// </summary>
public class TargetPos : MonoBehaviour
{
}
