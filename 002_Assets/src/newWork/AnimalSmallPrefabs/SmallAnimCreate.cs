/*
 * Keeps at most one small animal in the home scene and turns taps on it into capture requests.
 * While none exists, every 10 seconds it spawns the first gather item whose home take count is
 * below its allowance. A press that hits the animal, followed by a release within TAP_INTERVAL,
 * sends CaptureSmallAnimalInHome with the ID for the tapped name. GetCapture drops coins where the
 * animal was last seen and removes it. Each read of currentSmallAnimal copies the animal's
 * position into LastSmallAnimalPosi, so that position outlives the animal.
 */
using protocol;
using UnityEngine;


public class SmallAnimCreate : MonoBehaviour
{
    //包括游戏中的一些开关  开发者使用
    private bool CloseOpen = false;

    public static SmallAnimCreate instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(SmallAnimCreate)) as SmallAnimCreate;
            }
            return sInstance;
        }
    }
    private static SmallAnimCreate sInstance = null;

    private float mTime = 0.0f;
    private bool mButtonDown = false;
    private float mButtonTime;
    private string choosenName;
    private string tempName;
    public bool mCanMove = false;
    private GameObject _currentSmallAnimal = null;
    public GameObject currentSmallAnimal
    {
        get
        {
            // Unity's overloaded comparison treats a destroyed object as null. Once the animal is
            // destroyed, this getter returns null and LastSmallAnimalPosi keeps the last position
            // read.
            if (_currentSmallAnimal != null)
            {
                LastSmallAnimalPosi.transform.position = _currentSmallAnimal.transform.position;
                return _currentSmallAnimal;
            }
            else
            {
                return null;
            }

        }
        set
        {
            // Assigning null leaves the stored reference unchanged, so "no animal" is seen only
            // through destruction.
            if (value == null)
            {
                return;
            }

            _currentSmallAnimal = value;
            LastSmallAnimalPosi.transform.position = value.transform.position;
        }
    }


    public GameObject LastSmallAnimalPosi;
    private void Start()
    {
        mTime = 0.0f;
        CloseOpen = false;
        LastSmallAnimalPosi = new GameObject();
        LastSmallAnimalPosi.name = "LastSmallAnimalPosi";
    }
    private void Update()
    {
        // Set by OpenOffSmallAnim(false). It stops both spawning and tap handling.
        if (CloseOpen == true)
        {
            return;
        }
        if (currentSmallAnimal == null)
        {
            mTime += Time.deltaTime;
            // The counter advances only while no animal exists, so a new one appears 10 seconds
            // after the previous one is gone.
            if (mTime > 10f)
            {
                mTime = 0.0f;
                int randID = HaveAnimCreate();
                if (randID != -1)
                {
                    InstanceSmallAnim(randID);
                }
            }
            
        }

        if (mButtonTime < 2f)
        {
            mButtonTime += Time.deltaTime;
        }
        if (mButtonDown == false && GameInput.GetMouseButtonDown(0) && isRaySmallAnimal() && !UIManager.instance.DidAnyPointerHitUI())
        {
            mButtonTime = 0.0f;
            mButtonDown = true;
        }
        else if (mButtonDown == true && GameInput.GetMouseButtonUp(0))
        {
            // The release may land anywhere. Only the press had to hit an animal, whose name
            // isRaySmallAnimal stored in choosenName.
            if (mButtonTime < DogsGameDefines.TAP_INTERVAL)
            {
                NetControl.instance.netbase.CaptureSmallAnimalInHome(newGameMain.instance.selectDogManager.dog_id, PtGatherItemInfoConfig.GetGatherItemID(choosenName));
            }
            mButtonDown = false;
        }
    }

    public int HaveAnimCreate()
    {
        foreach (PtCntUserGatherInfo gatherinfo in GameData.instance.RoleInfo.GatherList)
        {
            // With GatherNum 1, a capture count of 3 and HomeTakeNum 2, the check is 2 < 3 and
            // this item is spawned. At HomeTakeNum 3 it is skipped.
            if (gatherinfo.HomeTakeNum < gatherinfo.GatherNum * PtGatherItemInfoConfig.GetGatherCaptureCount(gatherinfo.GatherItemID))
            {
                return gatherinfo.GatherItemID;
            }
        }
        return -1;
    }

    public void InstanceSmallAnim(int gatherItemID)
    {
        string bundlename = PtGatherItemInfoConfig.GetGatherItemIconName(gatherItemID);
        // The object is renamed to the icon name so that later lookups by gather config name match
        // it.
        currentSmallAnimal = HelperTool.NewGameObject("01_GameObject/npc/"+bundlename);

        currentSmallAnimal.name = bundlename;
        // The new animal stays still unless SmallAnimalMove.Start finds the dog busy and enables
        // movement.
        mCanMove = false;
    }

    /// <summary>
    /// 判断是否射线到树龙甲等动物
    /// </summary>
    /// <returns></returns>
    public bool isRaySmallAnimal()
    {
        RaycastHit[] hit = HelperTool.GetHitObjectsByRaycastAll();
        
        foreach (RaycastHit objecthit in hit)
        {
            if (objecthit.collider == null)
            {
                continue;
            }

            string hitObjName = objecthit.transform.name;

            if (PtGatherItemInfoConfig.IsIntheList(hitObjName))
            {
                choosenName = hitObjName;
                return true;
            }
        }
        
        return false;
    }

    

    //捕捉到小动物成功回馈
    public void GetCapture(int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist)
    {
        GetDropManager.instance.NormalCreateCoinOfDog(LastSmallAnimalPosi, awardgold, "drop_coin_normal");
        Destroy(currentSmallAnimal);
        currentSmallAnimal = null;

        if (newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_AI || newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_RANDOM_IDLE)
        {
            // A dog in AI or random idle is put back into PET_AI after a capture.
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        }
    }

    public void OpenOffSmallAnim(bool isopen)
    {
        if (isopen)
        {
            CloseOpen = false;
        }
        else
        {
            CloseOpen = true;
            if (currentSmallAnimal != null)
            {
                Destroy(currentSmallAnimal);//销毁前一个动物
            }
            
        }
    }
}
