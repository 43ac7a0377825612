using UnityEngine;

/// <summary>
/// 育婴室分享栏: 分享时发出的文字 (送狗码)
/// </summary>
public class MyDogsShareItem : MonoBehaviour
{
    public string ShareNote = string.Empty;
}
