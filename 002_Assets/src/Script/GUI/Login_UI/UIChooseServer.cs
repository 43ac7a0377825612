/*
 * Fills the login server picker with one item for each parsed server and records the player's
 * pick. Show first makes sure a saved server choice exists, then builds UIServerChoiceItem rows in
 * NoteScroller. It keeps the rows in serveruilist so SelectServer can refresh them after saving a
 * new choice and then pass that choice to UILogin.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIChooseServer : MyL2BaseContent
{
    public UIScrollList NoteScroller;
    public MyPrefabObj ItemPrefab;

    private List<UIServerChoiceItem> serveruilist = new List<UIServerChoiceItem>();

    private static UIChooseServer sInstance;
    public static UIChooseServer instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject temp = GameObject.Find("UIChooseServer");
                if (temp != null)
                {
                    sInstance = temp.GetComponent<UIChooseServer>();
                }
            }
            return sInstance;
        }
    }

    protected override void Start()
    {
        // Assigning the field here lets instance skip the name lookup once the component has
        // started.
        sInstance = this;
        base.Start();
    }
    public override void Show(object mood)
    {
        L2_Setting();

        if (ChooseServerItem.CurChooseServerItem == null)
        {
            ChooseServerItem.SetNewerstServer(mood);
        }

        serveruilist = new List<UIServerChoiceItem>();
        List<ChooseServerItem> list = ChooseServerItem.GetChooseServerList(mood);
        foreach (ChooseServerItem i in list)
        {
            UIServerChoiceItem score_item = ((GameObject)ItemPrefab.InstantiatePrefab()).GetComponent<UIServerChoiceItem>();
            score_item.Show(i);
            NoteScroller.AddItem(score_item);
            serveruilist.Add(score_item);
        }
    }

    public override void Hide(object mood)
    {
        // Passing true destroys the row objects; serveruilist is replaced on the next Show.
        NoteScroller.ClearList(true);
        base.Hide(mood);
    }
    /// <summary>
    /// refresh all item statue ;
    /// </summary>
    /// <param name="item"></param>
    public void SelectServer(UIServerChoiceItem item)
    {
        NativeDataManager.SetServerChoice(item.Info.Server);

        for (int i = 0; i < serveruilist.Count; i++)
        {
            // Refresh runs on every row after the saved choice changes, so no row misses the
            // change.
            serveruilist[i].Refresh();
        }

        UILogin.instance.SetServerChoice(item.Info);
    }




}
