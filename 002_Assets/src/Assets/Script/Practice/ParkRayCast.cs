/*
 * Sends the selected dog into a park region to catch an animal when the player clicks there. A
 * click counts only while the call-dog state is Start, the dog is not already moving to or
 * catching in a region, no UI is under the pointer, and a raycast hits an object listed in
 * PtParkRegionInfoConfig. That raycast also fills HitRegionInfo and pointPosition. A second such
 * click within CLICK_INTERVAL checks the region's unlock level, the dog's bones and the capture
 * tool before moving the dog. The class also shows the count of goods 59001 and keeps at most one
 * catch-task marker.
 */
using System;

using UnityEngine;
using protocol;

public class ParkRayCast : MonoBehaviour
{
    /// <summary>
    /// 点击位置
    /// </summary>
    public Vector3 pointPosition;

    /// <summary>
    /// Looked up with FindObjectOfType on first use and cached. It returns null while no
    /// ParkRayCast exists in the scene.
    /// </summary>
    public static ParkRayCast instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(ParkRayCast)) as ParkRayCast;
            }
            return sInstance;
        }
    }
    private static ParkRayCast sInstance = null;

    //点击的见面区信息
    public PtParkRegionInfoConfig.RegionInfo HitRegionInfo;

    public SpriteText toolNum = null;

    private AllPetManager cur_dog = null;

    private GameObject mNetBag = null;
    public void ShowNetBag(bool isShow)
    {
        // mNetBag is assigned in Start, so this must not run before Start.
        mNetBag.SetActive(isShow);
    }

    //更新捕捉工具显示
    public void UpdateToolNum()
    {
        bool ToolBeenGet = false;

        PtCntUserGoodsList ptCntUserGoodsList = GameData.instance.RoleInfo.GoodsBag;
        // The loop does not stop at a match, so the last entry with ID 59001 sets the text, shown
        // as one less than its Num.
        foreach (PtCntUserGoodsInfo info in ptCntUserGoodsList)
        {
            if (info.GoodsID == 59001)
            {
                ToolBeenGet = true;
                toolNum.Text = (info.Num - 1).ToString();
            }
        }

        if (!ToolBeenGet)
        {
            toolNum.Text = "0";
        }
    }

    //显示没有捕捉工具的错误信息
    private void ShowToolException(UIButton button)
    {
        int num = 0;

        PtCntUserGoodsList ptCntUserGoodsList = GameData.instance.RoleInfo.GoodsBag;
        foreach (PtCntUserGoodsInfo info in ptCntUserGoodsList)
        {
            if (info.GoodsID == 59001)
            {
                num = info.Num;
            }
        }

        // A missing entry leaves num at 0, so having no goods 59001 at all also shows the
        // empty-tool message.
        if (num <= 0)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.DOG_CATCH_TOOL_EMPTY, true);
        }
    }

    /// <summary>
    /// 上一次点击与这一次点击时间间隔
    /// </summary>
    private float calldog_time_cont = 3f;

    void Start()
    {
        cur_dog = newGameMain.instance.selectDogManager;
        mNetBag = toolNum.transform.parent.gameObject;
    }

    // Update is called once per frame
    void Update()
	{
        // Counts seconds since the last qualifying click and stops rising at 3, its starting
        // value.
        if (calldog_time_cont < 3f)
        {
            calldog_time_cont += Time.deltaTime;
        }

        // isRayColAnimals comes last, so the raycast and its writes to HitRegionInfo and
        // pointPosition happen only when every other condition holds.
        if (GameInput.GetMouseButtonDown(0) &&
            PracticeManager.instance.Call_Dog_State == CallDogState.Start &&
            cur_dog.curState != AllPetManager._PET_STATE.PET_MOVETO_REGION &&
            cur_dog.curState != AllPetManager._PET_STATE.PET_CATCH_ANIMAL &&
            cur_dog.curState != AllPetManager._PET_STATE.PET_CATCH_FIND &&
            !UIManager.instance.DidAnyPointerHitUI() && isRayColAnimals())
        {
            // If CLICK_INTERVAL were 0.5, qualifying clicks at 0 s and 0.3 s would skip the first
            // (timer at 3) and act on the second (timer at 0.3).
            if (calldog_time_cont <= DogsGameDefines.CLICK_INTERVAL)
            {
                HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni").audio.Play();

                if (HitRegionInfo.unlock > GameData.instance.RoleInfo.Level)
                {
                    UIHouse.instance.ExceptionWindowShow(DogsGameDefines.PARK_FIND_ANIMAL_LEVEL_LIMIT_PROMPT.Replace("xx", HitRegionInfo.unlock.ToString()), true);
                    // Returning here, and at the bones check, skips the timer reset below, so
                    // another quick click repeats these checks.
                    return;
                }

                PtCntUserDogInfo DogInfo = GameData.instance.GetCntDogInfoByDogID(cur_dog.dog_id);
                if (DogInfo.Bones <= 0)
                {
                    UIHouse.instance.FurniInterUseCash();

                    return;
                }

                bool bHaveTools = false;

                PtCntUserGoodsList ptCntUserGoodsList = GameData.instance.RoleInfo.GoodsBag;
                foreach (PtCntUserGoodsInfo info in ptCntUserGoodsList)
                {
                    if (HitRegionInfo.CaptureTools == info.GoodsID && info.Num > 0)
                    {
                        bHaveTools = true;
                        break;
                    }
                }

                if (bHaveTools)
                {
                    cur_dog.MoveToAnimalRegion(pointPosition);

                    PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
                }
                else
                {
                    // The buy prompt puts the gold price of goods 59001 in place of "XX".
                    string buyText = DogsGameDefines.DOGCATCHTOOLEMPTY_Buy.Replace("XX", UseORBuyGoodsByID.GetPriceByID(59001));
                    UseORBuyGoodsByID.BuyGoodsByID(59001, buyText, EnumMoneyType.EMT_Gold);
                    UIHouse.instance.ExceptionWindowShow(DogsGameDefines.DOG_CATCH_TOOL_EMPTY, true);
                }
            }

            // Every qualifying click restarts the interval, whether or not the steps above ran.
            calldog_time_cont = 0;
        }

    }

    /// <summary>
    /// 判断是否射线到树龙甲等动物
    /// </summary>
    /// <returns></returns>
    public bool isRayColAnimals()
    {
        RaycastHit[] hit = HelperTool.GetHitObjectsByRaycastAll();
        foreach (RaycastHit objecthit in hit)
        {
            string hitObjName = objecthit.collider.gameObject.name;
            
            // IsIntheList matches the hit object's name and writes the matching region into
            // HitRegionInfo through ref. The first match in the returned hit order wins.
            if (PtParkRegionInfoConfig.IsIntheList(hitObjName, ref HitRegionInfo))
            {
                pointPosition = objecthit.collider.gameObject.transform.position;
                return true;
            }
        }
        return false;
    }

    public bool DCAT_Flag;  
    public Transform DCAT_TF;
    //创建捕捉动物任务标记
    public void DisposeCatchAnimalTask()
    {
        // Repeat calls do nothing until DelectDCAT clears the flag. The marker is placed at the
        // object named "npcwater".
        if(!DCAT_Flag)
        {
            DCAT_Flag = true;
            DCAT_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DCAT").transform;
            DCAT_TF.position = GameObject.Find("npcwater").transform.position;
        }
    }

    //创建捕捉动物任务标记取消
    public void DelectDCAT()
    {
        if(DCAT_Flag)
        {
            DCAT_Flag = false;
            Destroy(DCAT_TF.gameObject);
        }
    }
}
