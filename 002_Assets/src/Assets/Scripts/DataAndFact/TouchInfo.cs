/*
 * One touch-table row: a collider name and its four animation names.
 */
using UnityEngine;

public class TouchInfo
{
	public string ColliderName;
	public string Move;
	public string Click;
	public string Horizontal;
	public string Vertical;
}
