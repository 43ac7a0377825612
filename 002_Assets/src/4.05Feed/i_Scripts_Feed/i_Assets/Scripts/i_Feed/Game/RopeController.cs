/*
 * Holds the human and rope-end objects passed in through the setters and offers isHitDown, which
 * tests whether this frame's mouse press lands on a given object.
 */
using UnityEngine;

public class RopeController : MonoBehaviour
{
    private enum _STATE
    {
        FOLLOWING,
        DRAGGING
    }

    private GameObject petController;
    private GameObject human;

    public float distanceToCamera = 5;

    private Vector3 offsetPosition = Vector3.zero;
    private GameObject ropeEnd;

    private Vector3 screenSpace;
    private Vector3 screenPosition;
    private _STATE state;


    public void setHuman(GameObject obj)
    {
        human = obj;
    }

    public void setRopeEnd(GameObject obj)
    {
        ropeEnd = obj;
    }

    public void initRopeController()
    {

    }

    /// <summary>
    /// True only on the frame the button goes down. Physics.Raycast reports only the nearest
    /// collider, so obj must be the first thing under the pointer, and a hit on a child of obj does
    /// not count.
    /// </summary>
    public bool isHitDown(GameObject obj, int button)
    {
        if (Input.GetMouseButtonDown(button))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == obj.transform)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
