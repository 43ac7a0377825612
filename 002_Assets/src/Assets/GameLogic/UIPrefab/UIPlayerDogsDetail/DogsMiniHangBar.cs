/// <summary>
/// 狗的速成栏目.
/// </summary>
/// 
using UnityEngine;

public class DogsMiniHangBar : AutoHangCube
{
	//Reminder expend energy
	public SpriteText DogsActionNumValue;
	public SpriteText DogsCharacterValue;
	
	void Start()
	{
		DogsActionNumValue.Text=DogsGameDefines.ActionNumValue;
	}
	
	/// <summary>
	/// Instantiates the bar from its prefab path and returns its component; Start then fills the
	/// action label.
	/// </summary>
	public static DogsMiniHangBar NewCube()
	{
		return HelperTool.NewGameObject("New Prefab/UIPlayerDogsDetail/DogsMiniHangCube").GetComponent<DogsMiniHangBar>();
	}
}
