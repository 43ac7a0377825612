/*
 * Record tying a user's dog to a street line, with its scene object and a creation flag.
 */
using UnityEngine;

public class STREET_DOG{
	public newGameMain.SceneDogs scene_dog;
	public bool hasCreate;
	public int street_line_id;
	public bool leftorright;
	public int user_id;
	public int dog_id;
	/// <summary>
	/// Sets only the three ids; scene_dog stays null and both bools start false.
	/// </summary>
	public STREET_DOG(int line_id, int userid, int dogid)
	{
		street_line_id = line_id;
		user_id = userid;
		dog_id = dogid;
	}
}
