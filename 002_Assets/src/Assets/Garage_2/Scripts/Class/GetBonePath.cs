using UnityEngine;

public class GetBonePath : MonoBehaviour {
	public string BoneName = string.Empty;
	
	private string part_BoneName = string.Empty;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(BoneName != part_BoneName)
		{
			string str = HelperTool.FillSkeletonPart(BoneName);
			if(str!= string.Empty)
			{
				Debuger.Log(str);
			}
			part_BoneName = BoneName;
		}
	}
}
