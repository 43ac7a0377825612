/*
 * Draws a wire sphere of radius 1 at the object's position in the Scene view.
 */
using UnityEngine;

public class Gizmo : MonoBehaviour
{
	void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(transform.position, 1);
	}
}
