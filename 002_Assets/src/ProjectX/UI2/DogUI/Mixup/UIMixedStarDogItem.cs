/*
 * Shows one dog as a selectable card. AcceptData stores the info, sets the lowercased configured
 * icon and the nickname, and a click passes this card to UIStarDogContent.instance, doing nothing
 * when that instance is null.
 */
using System;
using protocol;
using UnityEngine;

public class UIMixedStarDogItem : MonoBehaviour
{
    public GameObject IconPosi;
    public SpriteText CardName;
    private GameObject IconObj;
    private string icon = string.Empty;
    private string icon_path = "New Prefab/dogsUI/";
    public PtCntUserDogInfo doginfo;
	
    public string CardIcon
    {
        set
        {
            // Rebuilds only on a new name: the old icon object is destroyed and the full prefab
            // path is logged before the new one is added.
            if (icon != value)
            {
                if (IconObj != null)
                {
                    Destroy(IconObj);
                }
                Debuger.Log("!!IconPath!!" + icon_path + value);
                IconObj = HelperTool.AddPrefabToParent(IconPosi, icon_path + value);
                icon = value;
            }
        }
    }

    public virtual void OnClick(UIButton btn)
    {
        if (UIStarDogContent.instance != null)
        {
            UIStarDogContent.instance.ClickToSelectCard(this);
        }
    }
	
    //设置显示单位
    public void AcceptData(PtCntUserDogInfo info)
    {
        doginfo = info;
        CardIcon = DogsInfoConfig.instance.GetDogInfo(info.DogItemID).Icon.ToLower();
        CardName.Text = info.NickName;
    }
}
