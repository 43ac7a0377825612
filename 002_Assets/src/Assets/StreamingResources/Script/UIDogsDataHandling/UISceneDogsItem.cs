/*
 * Displays one dog slot in a list. ShowInfo fills the card, marks the slot occupied and chooses
 * which handler the detail button calls. ONLock empties the slot and switches the background to
 * its other state. The button handler is switched by name: Start records the handler set on the
 * button, and ShowInfo either sends clicks to SlectOrderClick for the player's own dog or restores
 * the recorded handler. The three click handlers do nothing unless a dog is shown and the matching
 * panel singleton exists.
 */
using protocol;
using UnityEngine;

public class UISceneDogsItem : BaseMyListDateItem<protocol.PtCntUserDogInfo>
{
    public static DogsMiniHangBar ViewMoreBar = null;
    public UIDogsItem DogsCard;
    public UIStateToggleBtn DogsBG;
    public UIButton ViewDetailBtn;
    public SpriteText DogOrder;

    /// <summary>
    /// Set true by ShowInfo and false by ONLock, and checked by every click handler before it
    /// forwards the click.
    /// </summary>
    public bool HasDog = false;
    /// <summary>
    /// Read inside ShowInfo, so it has to be set before ShowInfo is called for the choice of button
    /// handler to take effect.
    /// </summary>
    public bool IsSelfDog = false;

    private int _FightOrder = 0;

    public int FigthOrder
    {
        get
        {
            return _FightOrder;
        }
        set
        {
            // Only positive values are stored and shown, so assigning 0 (as ONLock does) leaves
            // the previous order and its label as they were.
            if (value > 0)
            {
                _FightOrder = value;
                DogOrder.Text = _FightOrder.ToString();
            }
        }
    }
    
    private bool IsStart = false;
    private string OtherViemMethod = string.Empty;

    private void Start()
    {
        // Guarded so that the early call from ShowInfo and Unity's own call run the body only
        // once. A second run after ShowInfo had set "SlectOrderClick" would record that name as
        // the handler to restore.
        if (IsStart)
        {
            return;
        }
        IsStart = true;

        if (ViewDetailBtn.methodToInvoke != null)
        {
            OtherViemMethod = ViewDetailBtn.methodToInvoke;
        }
        DogsBG.controlIsEnabled = false;
    }

    public void ShowInfo(protocol.PtCntUserDogInfo info)
    {
        if (!IsStart)
        {
            // ShowInfo can run before Unity calls Start, so the original handler name is recorded
            // here before it is overwritten below.
            Start();
        }
        ShowData = info;
        HelperTool.EnableGameObj(DogsCard.gameObject, true);

        DogsCard.ShowInfo(info);
        DogsBG.SetState(0);
        if (IsSelfDog)
        {
            ViewDetailBtn.methodToInvoke = "SlectOrderClick";
        }
        else
        {
            ViewDetailBtn.methodToInvoke = OtherViemMethod;
        }
        HasDog = true;
    }

    public override void SetRefresh(PtCntUserDogInfo t)
    {
        base.SetRefresh(t);
    }

    public void ONLock()
    {
        HasDog = false;
        // State 1 is used only here; ShowInfo puts the background back to state 0.
        DogsBG.SetState(1);
        FigthOrder = 0;
        HelperTool.EnableGameObj(DogsCard.gameObject,false);
    }

    public void ViewMoreDetailClick(UIButton btn)
    {
        Debuger.Log("ViewMoreDetailClick");
        if (RoleDetailInfo.instance != null && HasDog)
        {
            RoleDetailInfo.instance.ViemDogsMiniInfo(ShowData, btn.transform);
        }
    }

    public void ViewMorePlayerDogsClick(UIButton btn)
    {
        Debuger.Log("ViewMorePlayerDogsClick");
        if (UIPlayerOwnerContent.instance != null && HasDog)
        {
            UIPlayerOwnerContent.instance.ViemDogsMiniInfo(ShowData, btn.transform);
        }
    }

    public void SlectOrderClick(UIButton btn)
    {
        Debuger.Log("SlectOrderClick");
        if (UIPlayerOwnerContent.instance != null && HasDog)
        {
            UIPlayerOwnerContent.instance.SelectDogFightOrder(this, btn.transform);
        }
    }
}
