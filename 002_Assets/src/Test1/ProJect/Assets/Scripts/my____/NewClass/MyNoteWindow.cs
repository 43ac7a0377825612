/*
 * Shows queued notice dialogs one at a time. Callers fill a UINoteWindow request and pass it to
 * AddOneShowToNoteList, which appends it to a static ArrayList whose first element is the note on
 * screen. UINoteShowING copies that note's callbacks, style, texts, icon flags and reward pairs
 * onto this component and brings the window on screen by changing its local position. Confirm,
 * cancel or UINoteClose then hides and resets the window, removes the head and shows the next
 * note. Start must run first, because it finds the widgets by name; requests made before then wait
 * for a coroutine that checks once a second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class MyNoteWindow : MonoBehaviour
{
	/// <summary>
	/// Queue of pending UINoteWindow requests; index 0 is the note being shown, which the action
	/// callbacks receive and UINoteShowManeger removes.
	/// </summary>
	static private ArrayList UINoteShowList = new ArrayList();
	
	static private Object UINote_Obj;
	

	static private SpriteText UINoteText1;
	static private SpriteText UINoteText2;
	
	/// <summary>
	/// Set true by UINoteShowING and false by CloseUINoteWindowFunction; decides whether a new
	/// request is shown at once or only queued.
	/// </summary>
	static private bool IsUINoteWindowShow = false;

	static public bool UINoteShowFlag
	{
		get{return IsUINoteWindowShow;}
	}
	
	static private UIStateToggleBtn DiamondIcon;

	static private UIButton ComFirmButton;
	static private UIButton CancelButton;
	
	static private UIScrollList NoteItemList;
	string cur_note_title ;
	string cancel_btn_name;
	string comfirm_btn_name;
	string add_panel_name;

	/// <summary>
	/// Each of these setters also raises a matching change flag, which TextToDefaultStyle and
	/// UINoteShowING read later.
	/// </summary>
	public string Cur_Show_Name{
		get{return cur_note_title;}
		set{
			cur_note_title = value;
			IsChangeTitle = true;
		}
	}
	/// <summary>
	/// Raising IsChangeCancelBtnName here makes TextToDefaultStyle restore the default cancel text
	/// when the window closes.
	/// </summary>
	public string Cancle_Btn_Name{
		get{return cancel_btn_name;}
		set{
			cancel_btn_name = value;
			IsChangeCancelBtnName = true;
		}
	}
	public string Comfirm_Btn_Name{
		get{return comfirm_btn_name;}
		set{
			comfirm_btn_name = value;
			IsChangeComfirmBtnName = true;
		}
	}
	/// <summary>
	/// Raising IsAddPanel means the named scene object is reparented into the window on show and
	/// moved back out on close.
	/// </summary>
	public string Add_Panel_Name{
		get{return add_panel_name;}
		set{
			add_panel_name  = value;
			IsAddPanel = true;
		}
	}


	public bool IsDiamondIconShow;
	public bool IsGoldenShow;

	public bool IsChangeTitle;
	public bool IsAddPanel;

	public bool IsChangeComfirmBtnName;
	public bool IsChangeCancelBtnName;

	public object Data;
	

	static private GameObject ExtraPanel;

	public UINoteWindow.UINoteDelegate UINoteWindowComFirmDele;
	public UINoteWindow.UINoteDelegate UINoteWindowCancelDele;
	public UINoteWindow.UINoteDelegate	UINoteWindowShowingDele;
	public UINoteWindow.UINoteActionDelegate UINoteActionComFirmDele;
	public UINoteWindow.UINoteActionDelegate UINoteActionCancelDele;

	public UINoteWindow.UINoteStyle uinote_style;


	public string note1;
	public string note2;
	
	public int	action_sign;


	/// <summary>
	/// Holds goodid and count pairs, and NoteShowListFlag is the index of the last written slot (-1
	/// when empty). With 10 slots, a sixth pair would index past the end and throw.
	/// </summary>
	public int[] Noteshowlist = new int[10];
	public int NoteShowListFlag;

	public string[] NoteOthershowlist = new string[10];
	public int NoteOthersShowListFlag;
	
	bool	isstart;

	static MyNoteWindow()
	{
		UINoteShowList = new ArrayList();
		
		IsUINoteWindowShow = false;
		
	}
	
	static private MyNoteWindow sInstance;
	
	/// <summary>
	/// Found lazily with FindObjectOfType; stays null if no MyNoteWindow exists in the scene.
	/// </summary>
	static public MyNoteWindow instance
	{
		get
		{
			
			if (sInstance == null)
			{
				sInstance = FindObjectOfType(typeof(MyNoteWindow)) as MyNoteWindow;
			}
			return sInstance;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		IsUINoteWindowShow = false;
		
		// GameObject.Find only sees active objects, so these named widgets must be active when
		// Start runs.
		UINoteText1 = GameObject.Find("UINoteText1").GetComponent<SpriteText>();
		UINoteText2 = GameObject.Find("UINoteText2").GetComponent<SpriteText>();
		
		NoteItemList    = GameObject.Find("UINoteItemList").GetComponent<UIScrollList>();
		DiamondIcon = GameObject.Find("UINoteDiamondIcon").GetComponent<UIStateToggleBtn>();
		
		ComFirmButton 		= GameObject.Find("UINoteComFirmBtn").GetComponent<UIButton>();
		// The button invokes the method named by this string on this script, so renaming
		// ComFirmClick or CancelClick breaks the click.
		ComFirmButton.scriptWithMethodToInvoke = this;
		ComFirmButton.methodToInvoke = "ComFirmClick";
		
		CancelButton 		 = GameObject.Find("UINoteCancleBtn").GetComponent<UIButton>();
		CancelButton.scriptWithMethodToInvoke = this;
		CancelButton.methodToInvoke = "CancelClick";
		
		// Sets both list counters to -1 and nulls every callback before the first note arrives.
		ClearUINoteWindowFunction();
		
		cur_note_title = DogsGameDefines.UINoteDefaultTitile;
		NoteItemList.touchScroll = false;
		ComFirmButton.Text = DogsGameDefines.UINoteDefaultComfirmTitile;
		CancelButton.Text = DogsGameDefines.UINoteDefaultConcelTitile;

		isstart = true;
	}

	/// <summary>
	/// One_ComFirm hides the cancel button and puts confirm at x=-5; Two_Button shows cancel and
	/// moves confirm to x=120.
	/// </summary>
	void Stylish_UINote()
	{
		switch(uinote_style)
		{
		case UINoteWindow.UINoteStyle.One_ComFirm :
			BtnToDefaultStyle();
			break;
		case UINoteWindow.UINoteStyle.Two_Button :
			CancelButton.gameObject.SetActive(true);
			if(CancelButton.collider != null)
				CancelButton.collider.enabled = true;
			ComFirmButton.transform.localPosition = new Vector3(120,-40,0);
			break;
		}


	}
	/// <summary>
	/// Copies the per-note state from the request onto this instance, so the click handlers and
	/// close code read only this component's fields.
	/// </summary>
	void UINoteShowING(UINoteWindow note)
	{
		
		action_sign = 0;

		IsUINoteWindowShow = true;
		
		UINoteWindowComFirmDele = note.UINoteWindowComFirmDele;
		UINoteWindowCancelDele  = note.UINoteWindowCancelDele;
		UINoteWindowShowingDele = note.UINoteWindowShowingDele;

		UINoteActionComFirmDele = note.UINoteActionComFirmDele;
		UINoteActionCancelDele  = note.UINoteActionCancelDele;
		
		uinote_style = note.uinote_style;

		Stylish_UINote();

		if(note.IsAddPanel)
		{
			IsAddPanel = note.IsAddPanel;
			ExtraPanel = GameObject.Find(note.add_panel_name);
			ShowHideAddPanel(true);
		}

		if(note.NoteShowListFlag > 0)
		{
			// Steps two slots at a time up to the last written index, e.g. two pairs give flag 3,
			// so i=0 reads slots 0-1, i=2 reads slots 2-3, and i=4 stops.
			for(int i=0; i<= note.NoteShowListFlag; i+= 2)
			{
				AddItemToNoteList(note.Noteshowlist[i],note.Noteshowlist[i+1]);
			}
		}
		if(note.NoteOthersShowListFlag > 0)
		{
			for(int i=0; i<= note.NoteOthersShowListFlag; i+= 2)
			{
				AddItemToNoteList(note.NoteOthershowlist[i],note.NoteOthershowlist[i+1]);
			}
		}
		ShowHideUINoteWindowFunction(true);

		if(note.IsChangeTitle)
		{
			IsChangeTitle = true;
		}
		
		UINoteText1.Text = note.note1;
		UINoteText2.Text = note.note2;
		
		IsDiamondIconShow = note.IsDiamondIconShow;
		IsGoldenShow = note.IsGoldenShow;
		
		// The icon shows when either flag is set; ShowHideIconSign then picks the golden or
		// diamond state.
		ShowHideIconSign(note.IsDiamondIconShow ||note.IsGoldenShow);
		
		if( note.NoteShowListFlag >0 ||note.NoteOthersShowListFlag >0 ){
			// Scrolls to the middle of the list whenever any reward item was added.
			NoteItemList.ScrollListTo(0.5f);
		}

		if(UINoteWindowShowingDele != null )
			UINoteWindowShowingDele();
	}

	void ShowHideAddPanel(bool isshow)
	{
		if(isshow)
		{
			// Shown panels sit at the origin under this window; hidden ones go back to the
			// window's parent at y=1200.
			ExtraPanel.transform.parent = sInstance.transform;
			ExtraPanel.transform.localPosition = new Vector3(0,0,0);
		}else{
			ExtraPanel.transform.parent = sInstance.transform.parent;
			ExtraPanel.transform.localPosition = new Vector3(0,1200,0);
		}
	}

	/// <summary>
	/// action_sign records the outcome: 1 for confirm, -1 for cancel, 0 for a programmatic close.
	/// Callbacks run before the window is cleared, so they can still read the queue head and its
	/// data.
	/// </summary>
	void Fun_NoteComFirm()
	{
		
		
		action_sign = 1;
		
		if(UINoteWindowComFirmDele != null)
			UINoteWindowComFirmDele();
		if(UINoteActionComFirmDele != null)
			UINoteActionComFirmDele((UINoteWindow)UINoteShowList[0]);
		
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	void Fun_NoteCancel()
	{
		action_sign = -1;
		
		if(UINoteWindowCancelDele != null)
			UINoteWindowCancelDele();
		if(UINoteActionCancelDele != null)
			UINoteActionCancelDele((UINoteWindow)UINoteShowList[0]);
		
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	public void ComFirmClick(UIButton btn)
	{

		Fun_NoteComFirm();
	}
	public void CancelClick(UIButton btn)
	{
		Fun_NoteCancel();
	}
	
	////---------------UINote function----------------////
	void CloseUINoteWindowFunction()
	{
		
		
		if(IsAddPanel)
		{
			ShowHideAddPanel(false);
		}
		
		NoteItemList.ClearList(true);
		
		UINoteText1.Text = string.Empty;
		UINoteText2.Text = string.Empty;
		
		ShowHideUINoteWindowFunction(false);
		
		ShowHideIconSign(false);
		
		TextToDefaultStyle();
		
		IsUINoteWindowShow = false;
	}
	/// <summary>
	/// Resets per-note fields to defaults; list counters go back to -1 so the next
	/// AddAnItemToNoteList writes slot 0.
	/// </summary>
	void ClearUINoteWindowFunction()
	{
		
		NoteOthersShowListFlag = -1;
		NoteShowListFlag = -1;

		UINoteWindowComFirmDele = null;
		UINoteWindowCancelDele = null;
		UINoteWindowShowingDele = null;
		
		UINoteActionComFirmDele = null;
		UINoteActionCancelDele = null;
		
		cur_note_title = DogsGameDefines.UINoteDefaultTitile;
		cancel_btn_name = DogsGameDefines.UINoteDefaultConcelTitile;
		comfirm_btn_name = DogsGameDefines.UINoteDefaultComfirmTitile;
		add_panel_name = string.Empty;
		
		note1 = string.Empty;
		note2 = string.Empty;
		
		IsDiamondIconShow = false;
		IsGoldenShow = false;
		IsChangeTitle = false;
		IsAddPanel = false;
		IsChangeCancelBtnName = false;
		IsChangeComfirmBtnName = false;
		
		
		uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
		
		Data = null;
	}
	
	void BtnToDefaultStyle()
	{
		CancelButton.gameObject.SetActive(false);
		if(CancelButton.collider != null)
			CancelButton.collider.enabled = false;
		ComFirmButton.transform.localPosition = new Vector3(-5,-40,0);
		
	}
	/// <summary>
	/// Restores only the button texts whose change flags are set, leaving the others untouched.
	/// </summary>
	void TextToDefaultStyle()
	{
		
		if(IsChangeComfirmBtnName)
		{
			ComFirmButton.Text = DogsGameDefines.UINoteDefaultComfirmTitile;
		}
		if(IsChangeCancelBtnName)
		{
			CancelButton.Text = DogsGameDefines.UINoteDefaultConcelTitile;
		}
	}
	
	/// <summary>
	/// Drops the finished head and shows the next note if any remain; an empty queue makes RemoveAt
	/// throw.
	/// </summary>
	void UINoteShowManeger()
	{
		UINoteShowList.RemoveAt(0);
		if(UINoteShowList.Count != 0)
		{
			UINoteShowING((UINoteWindow)UINoteShowList[0]);
		}
	}
	
	/// <summary>
	/// Golden uses state 1 at x=120, and otherwise diamond uses state 0 at x=80; hiding parks the
	/// icon at y=1000.
	/// </summary>
	void ShowHideIconSign(bool isshow)
	{
		if(isshow)
		{
			if(IsGoldenShow)
			{
				DiamondIcon.SetState(1);
				DiamondIcon.transform.localPosition = new Vector3(120,60,-5);
			}else{
				DiamondIcon.SetState(0);
				DiamondIcon.transform.localPosition = new Vector3(80,60,-5);
			}
		}else{
			DiamondIcon.transform.localPosition = new Vector3(0,1000,-5);
		}
	}
	
	/// <summary>
	/// Loads the icon material for the good's category before the icon prefab is instantiated. If
	/// GetItemIcon returns a bare GameObject, it has no UIButton, so nothing is added to the list.
	/// </summary>
	void AddItemToNoteList(int goodid,int num)
	{
		if(GoodsManager.instance.Good_IsExistDictInfo(goodid))
		{
			TextureManager.instance.LoadTexture("Icon_Goods Material");
		}else if(GoodsManager.instance.Furni_IsExistDictInfo(goodid)){
			TextureManager.instance.LoadTexture("Icon_Furniture Material");
		}else if(GoodsManager.instance.Cloth_IsExistDictInfo(goodid)){
			TextureManager.instance.LoadTexture("Icon_Clothes Material");
		}else if(GoodsManager.instance.Collect_IsExistDictInfo(goodid)){
			TextureManager.instance.LoadTexture("Icon_CollectGoods Material");
		}
		
		
		var obj = new GameObject();
		obj.AddComponent<UIListItemContainer>();
		
		
		UIButton b = GetItemIcon(goodid).GetComponent<UIButton>();
		if(b == null)
			return;
		
		b.Text = DogsGameDefines.WorldMesg_COLOR+ " +" + num;
		
		// The label is offset to x=60 and reparented to the container, so it sits beside the icon
		// as a sibling.
		SpriteText t = HelperTool.FindChildTransform(b.gameObject,"control_text").GetComponent<SpriteText>();
		t.SetCharacterSize(30);
		t.transform.localPosition = new Vector3(60,0,0);
		
		b.transform.parent = obj.transform;
		b.transform.localPosition = new Vector3(5,0,0);

		t.transform.parent = b.transform.parent;
		t.transform.localScale = new Vector3(1,1,1);
		NoteItemList.AddItem(obj);
		
	}
	/// <summary>
	/// Builds a list row from a Resources prefab path, with the text written after the colour
	/// prefix; a path that fails to load adds nothing.
	/// </summary>
	void AddItemToNoteList(string path, string txt)
	{
		var obj = new GameObject();
		obj.AddComponent<UIListItemContainer>();
		
		
		Object obj_s = Resources.Load(path);
		if(obj_s == null) 
			return;
		GameObject	temp_obj = (GameObject)Object.Instantiate(obj_s);
		
		UIButton b = temp_obj.GetComponent<UIButton>();
		
		b.Text = DogsGameDefines.WorldMesg_COLOR + txt;
		
		SpriteText t = HelperTool.FindChildTransform(b.gameObject,"control_text").GetComponent<SpriteText>();
		t.SetCharacterSize(30);
		t.transform.localPosition = new Vector3(60,0,0);
		t.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		
		b.transform.parent = obj.transform;
		b.transform.localPosition = new Vector3(5,0,0);
		
		
		NoteItemList.AddItem(obj);
		
	}


	/// <summary>
	/// Ids below 20 map only 1, 2, 8, 9, 15 and 16 to fixed prefabs, and any other small id gets an
	/// empty GameObject. Larger ids are looked up in goods, then furniture, then clothes, and
	/// otherwise collectables.
	/// </summary>
	GameObject GetItemIcon(int goodid)
	{
		Object obj;
		
		string path = string.Empty;
		
		if(goodid < 20)
		{
			switch(goodid)
			{
			case 1:
				path = "New Prefab/property Task/diamond";
				break;
			case 2:
				path = "New Prefab/property Task/gold";
				break;
			case 8:
				path = "New Prefab/property Task/Maturity";
				break;
			case 9:
				path = "New Prefab/property Task/heartexp";
				break;
			case 16:
				path = "New Prefab/property Task/scroce";
				break;
			case 15:
				path = "New Prefab/property Task/health";
				break;
			}
		}else{
			if(GoodsManager.instance.Good_IsExistDictInfo(goodid))
			{
				path = "New Prefab/Goods/" + GoodsManager.instance.Good_GetDictInfo(goodid).Icon ;
			}else if(GoodsManager.instance.Furni_IsExistDictInfo(goodid)){
				path = "New Prefab/furniture/" + GoodsManager.instance.Furni_GetDictInfo(goodid).Icon;
			}else if(GoodsManager.instance.Cloth_IsExistDictInfo(goodid)){
				path = "New Prefab/clothes/" + GoodsManager.instance.Cloth_GetDictInfo(goodid).Icon;
			}else{
				path = "New Prefab/Collect/" + GoodsManager.instance.Collect_GetDictInfo(goodid).Icon;
			}
		}
		
		
		if(path == string.Empty)
			return new GameObject();
		
		
		obj = Resources.Load(path);
		if(obj!= null)
		{	
			
			GameObject temp;
			
			temp = (GameObject)Object.Instantiate(obj);
			temp.transform.localScale = new Vector3(0.8f,0.8f);
			
			return temp;
		}
		
		return new GameObject();
	}
	
	/// <summary>
	/// Showing and hiding only move the window between y=0 and y=1200, keeping z at -220.1.
	/// </summary>
	void ShowHideUINoteWindowFunction(bool isshow)
	{
		if(isshow)
		{
			transform.localPosition = new Vector3(0,0,-220.1f);
		}else{
			transform.localPosition = new Vector3(0,1200,-220.1f);
		}
		
	}
	
	/// <summary>
	/// Waits one second. If Start has run and the queue is not empty, it shows the head unless a
	/// note is already up; otherwise it starts itself again to keep polling.
	/// </summary>
	IEnumerator ShowNoteLately()
	{
			yield return new WaitForSeconds(1.0f);
		if(UINoteShowList.Count != 0 && isstart)
		{
			if(!IsUINoteWindowShow)
				UINoteShowING((UINoteWindow)UINoteShowList[0]);
		}else{
			StartCoroutine(ShowNoteLately());
		}
	}
	
	/// <summary>
	/// After Start, the note is shown first (when nothing is shown) and then appended, so on an
	/// empty queue it becomes index 0 and the click handlers pass it to the callbacks.
	/// </summary>
	public void AddOneShowToNoteList(UINoteWindow note)
	{
		if(!isstart)
		{
			UINoteShowList.Add(note);
			StartCoroutine(ShowNoteLately());
			return;
		}
		if(!IsUINoteWindowShow)
		{
			UINoteShowING(note);
		}
		UINoteShowList.Add(note);
		
	}


	/// <summary>
	/// Appends one pair by incrementing the counter twice; the first call after a reset writes
	/// slots 0 and 1.
	/// </summary>
	public void AddAnItemToNoteList(int goodid,int num)
	{
		NoteShowListFlag ++;
		Noteshowlist[NoteShowListFlag] = goodid;
		NoteShowListFlag ++;
		Noteshowlist[NoteShowListFlag] = num;
	}

	public void AddAnItemToNoteList(string path,string text)
	{
		NoteOthersShowListFlag ++;
		NoteOthershowlist[NoteOthersShowListFlag] = path;
		NoteOthersShowListFlag ++;
		NoteOthershowlist[NoteOthersShowListFlag] = text;
	}
	
	
	/// <summary>
	/// Closes the current note without running its callbacks, then advances to the next queued
	/// note.
	/// </summary>
	public void UINoteClose()
	{
		
		action_sign = 0;
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowManeger();
	}
	
	/// <summary>
	/// Hides the window and empties the whole queue, so no further notes are shown.
	/// </summary>
	public void UINoteClear()
	{
		action_sign = 0;
		CloseUINoteWindowFunction();
		ClearUINoteWindowFunction();
		UINoteShowList.Clear();
	}
	
	
	/// <summary>
	/// Spawns a particle effect on layer 8 in front of the window (z=-240) and destroys it after
	/// 1.5 seconds.
	/// </summary>
	public void StarEffectInCostDiamontWindowShow()
	{
		GameObject eff = (GameObject)Object.Instantiate(Resources.Load("01_Particles/UI/levelup"));
		eff.transform.parent = transform.parent;
		eff.transform.gameObject.layer = 8;
		eff.transform.localPosition = new Vector3(0,0,-240);
		Destroy(eff,1.5f);
	}
}
