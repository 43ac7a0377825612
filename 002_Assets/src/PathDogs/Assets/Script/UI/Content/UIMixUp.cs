/*
 * Hosts the mix-up tabs. Setup registers a radio callback with the tab labels. Turning a radio
 * button on selects the content named by its name minus the first six characters. Closing hides
 * this container and closes the last shown content UI.
 */
using UnityEngine;

/// <summary>
/// 主要是管理杂交内容切换的。
/// </summary>
public class UIMixUp : MyL2BaseContent {
    protected override void L2_SetupPre(){
        //将内容切换的控制暂时设定在内容UI外。
        CurShowName=DogsGameDefines.MixUpWord;
        UIL2TypeWindow.instance.SetUpRadioButton(new EZValueChangedDelegate(MixUpRadioFunction),DogsGameDefines.MixUpLabel,DogsGameDefines.MixUpLabelShowText);
    }
    
    /// <summary>
    /// 为了方便设计进来以后默认的选择切换。
    /// </summary>
    /// <param name="obj"></param>
    public void MixUpRadioFunction( IUIObject obj ){
    	UIRadioBtn btn = (UIRadioBtn)obj;
		// The callback also fires when a button turns off; only the turn-on event selects content.
		if ( !btn.Value )
		   return;
        // For example, a button named "Radio_StarCard" would select "StarCard". A name shorter
        // than six characters makes Substring throw.
        BaseUIContent.SelectOne( obj.name.Substring(6) );
    }
    
    public override void L2_Close(){
        base.L2_Close();
        this.Hide(null);
        BaseUIContent.CloseLastUI();
    }
    
    public override void Clear(){
        base.Clear();
    }
    
    

}
