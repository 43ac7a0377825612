/*
 * Switches a shelf's background between two states by its order. An even ShelfOrder picks state 0
 * and an odd one picks 1, so order 3 gives state 1.
 */
using UnityEngine;

public class BaseDoubleColorShelfObj : BaseMyUIShelfObj
{
    public UIStateToggleBtn ShelfBG;

    public override void ShelfMood(object data)
    {
        base.ShelfMood(data);
        // Null data keeps the current ShelfOrder.
        if (data != null)
        {
            ShelfOrder = (int)data;
        }
        ShelfBG.SetState((ShelfOrder % 2 == 0) ? 0 : 1);
    }

    public override void ChangeMood(object data = null)
    {
        base.ChangeMood(data);
        // If the background is hidden, it is shown for the SetState call and then hidden again.
        bool isactive = false;
        if (!ShelfBG.gameObject.active)
        {
            isactive = true;
            ShelfBG.gameObject.active = isactive;
        }
        if (data != null)
        {
            ShelfOrder = (int)data;
        }
        ShelfBG.SetState((ShelfOrder%2 == 0)? 0:1);
        if (isactive)
        {
            ShelfBG.gameObject.active = false;
        }
    }
	
}
