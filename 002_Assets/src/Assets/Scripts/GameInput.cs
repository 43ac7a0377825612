/*
 * Input wrapper that answers button 0 and pointer position queries from the first touch whenever a
 * touch is active, and otherwise falls through to Unity's mouse input. Other buttons and every
 * axis always use the mouse.
 */
using UnityEngine;

/// <summary>
/// 输入封装: 手机上把第一个触摸当作鼠标左键, 电脑上直接用鼠标
/// </summary>
public static class GameInput
{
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
            // Canceled counts as a release, so a touch that the system interrupts still ends the
            // press.
            return phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
        }
        return Input.GetMouseButtonUp(button);
    }

    public static bool GetMouseButton(int button)
    {
        if (button == 0 && HasTouch)
        {
            // Any active touch counts as button 0 held, whatever its phase, including the frame in
            // which it ends.
            return true;
        }
        return Input.GetMouseButton(button);
    }

    // "Mouse X" / "Mouse Y" / "Mouse ScrollWheel"
    public static float GetAxis(string axisName)
    {
        return Input.GetAxis(axisName);
    }
}
