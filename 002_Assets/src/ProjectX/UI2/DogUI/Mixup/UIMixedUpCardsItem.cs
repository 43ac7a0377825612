/*
 * Shows one selectable card: `AcceptData` copies a goods item's icon, ID and description in, and a
 * click hands the card to `UIDogsCardContent` for selection.
 */
using System;
using UnityEngine;


public class UIMixedUpCardsItem : MonoBehaviour
{
		public GameObject IconPosi;
		public SpriteText CardName;

    private GameObject IconObj;
		private string icon = string.Empty;
		private string icon_path = "New Prefab/Goods/";

		public int Cards_ID;
	
		public string CardIcon
		{
				set
				{
						// The icon prefab is only rebuilt when the name changes, and the previous
						// instance is destroyed first so only one icon sits under `IconPosi`.
						if(icon != value)
						{
                if(IconObj!=null)
                {
                    Destroy(IconObj);
                }

                IconObj = HelperTool.AddPrefabToParent(IconPosi, icon_path + value);
							  icon = value;
						}
				}
		}
	
		public virtual void OnClick( UIButton btn )
		{
				UIDogsCardContent.instance.ClickToSelectCard(this);
		}

		//设置显示单位
		public void AcceptData(GoodsManager.GoodItem gi)
		{
				// The icon name is lowercased before it is appended to `icon_path` to form the
				// prefab path.
				CardIcon = gi.Icon.ToLower();
				Cards_ID = gi.GoodsID;
				CardName.Text = gi.Describe;
		}
}
