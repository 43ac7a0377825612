using UnityEngine;

/// <summary>
/// 输入封装: 手机上把第一个触摸当作鼠标左键, 电脑上直接用鼠标
/// </summary>
public static class GameInput
{
    private static Vector3 last_axis_position;     //上一帧的位置(算 Mouse X/Y)
    private static int last_axis_frame = -1;
    private static Vector3 axis_delta;

    private static bool HasTouch
    {
        get { return Input.touchCount > 0; }
    }

    public static Vector3 mousePosition
    {
        get
        {
            if (HasTouch)
            {
                Vector2 p = Input.touches[0].position;
                return new Vector3(p.x, p.y, 0);
            }
            return Input.mousePosition;
        }
    }

    public static bool GetMouseButtonDown(int button)
    {
        if (button == 0 && HasTouch)
        {
            return Input.touches[0].phase == TouchPhase.Began;
        }
        return Input.GetMouseButtonDown(button);
    }

    public static bool GetMouseButtonUp(int button)
    {
        if (button == 0 && HasTouch)
        {
            TouchPhase phase = Input.touches[0].phase;
            return phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
        }
        return Input.GetMouseButtonUp(button);
    }

    public static bool GetMouseButton(int button)
    {
        if (button == 0 && HasTouch)
        {
            return true;
        }
        return Input.GetMouseButton(button);
    }

    // "Mouse X" / "Mouse Y": 本帧指针移动量(像素 * 0.1, 与 Unity 默认灵敏度相同), "Mouse ScrollWheel": 没有滚轮时为 0
    public static float GetAxis(string axisName)
    {
        if (last_axis_frame != Time.frameCount)
        {
            Vector3 cur = mousePosition;
            axis_delta = last_axis_frame < 0 ? Vector3.zero : cur - last_axis_position;
            last_axis_position = cur;
            last_axis_frame = Time.frameCount;
        }
        switch (axisName)
        {
            case "Mouse X":
                return axis_delta.x * 0.1f;
            case "Mouse Y":
                return axis_delta.y * 0.1f;
            default:
                return 0f;
        }
    }
}
