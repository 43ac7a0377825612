/*
 * A shelf list of UIClanManagerItem rows over join-application data, adding nothing beyond calling
 * base.Start.
 */
using UnityEngine;

public class UIClanManagerList : BaseMyShelfList<UIClanManagerItem, protocol.PtGuildJoinApplyInfo>
{
    protected override void Start()
    {
        base.Start();
    }
}
