/*
 * Keeps this object trailing its target at a fixed distance behind it along the target's local -Z
 * axis, easing toward that point each frame while facing the target.
 */
using UnityEngine;

public class HumanManager : MonoBehaviour
{

    private GameObject target;
    private float humanSpeed = GameDefines.STREET_HUMAN_SPEED;
    private float distance = GameDefines.STREE_HUMAN_DISTANCE;

    void Start()
    {

    }

    void Update()
    {
        // setTarget must run before the first Update, because target is read here without a check.
        Vector3 pos = target.transform.TransformPoint(0, 0, -distance);
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * humanSpeed);
        transform.LookAt(target.transform);
    }

    public void setTarget(GameObject obj)
    {
        this.target = obj;
        transform.position = target.transform.TransformPoint(0, 0, -distance);
    }
}
