/*
 * Base show/hide component. Show activates the object if needed, then passes a non-null mood to
 * ShowHideMood. Hide passes the mood first and then deactivates, so the mood hook runs before the
 * object goes inactive. ShowHideMood and Clear are empty virtual hooks.
 */
using UnityEngine;

public class MyBaseUIShowHideObj : MPackMonoBehaviour, IBaseShowHide {
    public virtual void Show(object mood)
    {
        
        if (!gameObject.active)
        {
            HelperTool.EnableGameObj(gameObject, true);
        }
        if (mood != null)
        {
            ShowHideMood(mood);
        }
    }
    public virtual void Hide(object mood = null)
    {
        if (mood != null)
        {
            ShowHideMood(mood);
        }
        if (gameObject.active)
        {
            HelperTool.EnableGameObj(gameObject, false);
        }
    }
    public virtual void Clear()
    {

    }
    protected virtual void ShowHideMood(object mood)
    {
        
    }
}
