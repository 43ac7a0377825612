/*
 * Fills the fixed MiniDogsItems cards in list order using only dogs whose State is 0. Extra dogs
 * are dropped and unused cards are cleared, which hides them.
 */
using UnityEngine;

public class UIOthersDogsItems:MyShowDataContent<protocol.PtCntUserDogList>{
	

	public UIMiniDogsItem[] MiniDogsItems = new UIMiniDogsItem[0];
	

	public override void ShowInfo (protocol.PtCntUserDogList list)
	{
		base.ShowInfo (list);
		int num = 0;
		foreach(protocol.PtCntUserDogInfo one in list){
			if(one.State == 0 && num < MiniDogsItems.Length){
				MiniDogsItems[num].SetRefresh(one);
				num++;
			}
		}
		for(int i = num; i < MiniDogsItems.Length; i++){
			MiniDogsItems[i].Clear();
		}
	}
	
}
