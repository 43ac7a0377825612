/*
 * Plain data record holding a name and two float timing fields.
 */
using UnityEngine;

public class CloseEyeInfo
{
    public string name;
    public float mStartTime;
    public float mTime;
}
