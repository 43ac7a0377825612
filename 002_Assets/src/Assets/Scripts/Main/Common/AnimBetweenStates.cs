/*
 * Plain data holder for one animation entry: a name, a loop count and two flags.
 */
using UnityEngine;


public class AnimBetweenStates {
    public string Name;
    public int LoopTime;
    public bool Displace;
    public bool FDisplace;
}
