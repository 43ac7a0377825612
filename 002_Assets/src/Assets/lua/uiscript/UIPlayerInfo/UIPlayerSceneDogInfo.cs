/*
 * Fills a fixed array of slots with the in-scene dogs (state 0) in sorted order. Every slot is
 * locked first, so slots left over stay locked, and dogs beyond the slot count are not shown.
 */
using UnityEngine;
using protocol;

public class UIPlayerSceneDogInfo : UIBaseShowObj<PtCntUserDogList>
{

    public UISceneDogsItem[] SceneDogs = new UISceneDogsItem[0];
    //本人只有能升级
    public bool IsSelf = false;
    private bool IsStart = false;

    /// <summary>
    /// Guarded so ShowInfo can run it before Unity does; it numbers the slots 1..n as their fight
    /// order.
    /// </summary>
    void Start()
    {
        if (IsStart)
        {
            return;
        }
        IsStart = true;
        for (int i = 0; i < SceneDogs.Length; i++)
        {
            SceneDogs[i].FigthOrder = i + 1;
        }
    }

    public override void ShowInfo(PtCntUserDogList infolist)
    {
        if (!IsStart)
        {
            Start();
        }
        int Position = 0;
        ClearSceneDogItem();
        // Sorts the caller's list in place.
        infolist.Sort(new DogInfo_Compare());
        foreach (PtCntUserDogInfo dog in infolist)
        {
            if (dog.State == 0)
            {
                if (Position < SceneDogs.Length)
                {
                    SceneDogs[Position].IsSelfDog = IsSelf;
                    SceneDogs[Position].ShowInfo(dog);
                    Position++;
                }
            }
        }

    }

    private void ClearSceneDogItem()
    {
        for (int i = 0; i < SceneDogs.Length; i++)
        {
            SceneDogs[i].ONLock();
        }
    }
}
