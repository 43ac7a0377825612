/*
 * Shows a user agreement or privacy agreement loaded from an XML text asset. Show picks which
 * document to load from its string argument. The matching child of the Items root supplies its
 * Info attribute as the text, and the scroller is reset to the top. The agree button only hides
 * the panel.
 */
using UnityEngine;
using System.Xml;


public class UIUserAgreement : BaseUIContent 
{
	public UIScrollList NoteScroller;
	public SpriteText AgreementText;
	public SpriteText AgreeNote;
	public UIButton AgreeBtn;
	

	string AgreementPath = "DogConfigs/PtUserAgreement";
	string PrivateAgreePath = "DogConfigs/PtPrivacyAgreement";
	string CnVersionName
	{
		get
		{
			return LocalizationManager.GetAgreementInfo();
		}
	}

	protected override void Start() 
	{
		base.Start();
		HelperTool.SetButtonMethodInScript(AgreeBtn, "AgreeClick", this, string.Empty);
		AgreeBtn.Text=DogsGameDefines.UINoteDefaultTitile;
		AgreeNote.Text=DogsGameDefines.IAreadyAgreeNote;
	}

	public override void Show(object mood){
		 // Any value other than "User" or "Privacy" leaves the current text unchanged; a
		 // non-string argument throws on the cast.
		 string type=(string)mood;
		if(type=="User")
		    ShowAgreeMent();
		if(type=="Privacy")
			ShowPrivateAgreeMent();
	}
	public override void Hide(object mood)
	{
		base.Hide(mood);
	}
	
	public void AgreeClick(UIButton btn){
		Debuger.Log("AgreeClick");
		Hide(null);
	}
	
	/// <summary>
	/// 显示法律用语协议
	/// </summary>
	public void ShowAgreeMent(){
		string text= HelperTool.LoadTextAsset(AgreementPath);
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(text);
		XmlNode itemsName=(XmlNode)doc.SelectSingleNode("Items");
		XmlElement itemsEle=(XmlElement)itemsName;
		foreach(XmlNode item in itemsEle.ChildNodes){
			// The element name is compared with the name from the localization settings, so each
			// language has its own element; if several children match, the last one wins.
			if(item.Name==CnVersionName){	
			AgreementText.Text=item.Attributes.GetNamedItem("Info").Value;
				NoteScroller.ScrollPosition=0;
			}
		}
	}
	/// <summary>
	///显示隐私协议
	/// </summary>
	public void  ShowPrivateAgreeMent(){
		string text= HelperTool.LoadTextAsset(PrivateAgreePath);
		XmlDocument doc=new XmlDocument();
		doc.LoadXml(text);
		XmlNode itemsName=(XmlNode)doc.SelectSingleNode("Items");
		XmlElement itemsEle=(XmlElement)itemsName;
		foreach(XmlNode item in itemsEle.ChildNodes){
			if(item.Name=="Agreement"){	
				AgreementText.Text=item.Attributes.GetNamedItem("Info").Value;
				NoteScroller.ScrollPosition=0;
			}
		}
	}
	
}
