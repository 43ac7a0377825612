/*
 * Runs the dog-washing timer. Setup reads the selected dog's starting Clean value and the chosen
 * shampoo item's duration and effect. While the selected dog is washing, each frame counts the
 * time down, sends the remaining shampoo fraction and the resulting clean value to the bathroom
 * UI, and moves the wash effect forward one stage at a time. SendGameMessageToServer reports the
 * elapsed time and drop counts, and ResetWashDogsGame runs setup again.
 */
using UnityEngine;
using System;

public class WashDogGame : MonoBehaviour
{
    private enum WASH_STATE
    {
        Wash_State_One = 0,
        Wash_State_Two,
        Wash_State_Three,
        Wash_State_Stop
    }

    private static WashDogGame sInstance = null;
    public static WashDogGame instance
    {
        // The component on the GameObject named "WashDogGame" is looked up on first access and
        // cached; if no such object exists, null is returned and the lookup is tried again on the
        // next access.
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("WashDogGame");
                if (obj != null)
                {
                    sInstance = obj.GetComponent("WashDogGame") as WashDogGame;
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Seconds of shampoo left, counted down from Wash_Dog_MaxTime to 0.
    /// </summary>
    private float WashDogTime = 0;

    private float UseShampooPercent = 0.0f;
    private WASH_STATE WashState = WASH_STATE.Wash_State_One;
    private  AddDogsProp		ShampooProp;
    private float StartCleanValues = 0;
    private float Wash_Dog_MaxTime = 0;
    /// <summary>
    /// Threshold raised by 10 each time the added cleanliness reaches it; setup resets it to 10.
    /// </summary>
    private float washdogoffset = 0;

    public int washdogexpnum = 0;
    public int washdogmaturitynum = 0;

    void Start()
    {
        Init();
    }

    void Update()
    {
        if (newGameMain.instance.selectDogManager.IsWashing)
        {
            // The timer runs only while above zero. The frame that reaches zero still updates the
            // UI and effect with a fraction of 0, which pushes the stage machine forward; after
            // that nothing is updated until setup runs again.
            if (WashDogTime > 0)
            {
                WashDogTime -= Time.deltaTime;
                if (WashDogTime <= 0)
                {
                    WashDogTime = 0;
                }
                SetWashDogGameShow();
                ChangeWashEffect();
            }
        }
    }


    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        SetUPWashDogGame();
    }

    /// <summary>
    /// 设置启动初始化
    /// </summary>
    void SetUPWashDogGame()
    {
        WashState = WASH_STATE.Wash_State_One;
        StartCleanValues = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Clean;
        GoodsManager.GoodItem _good = GoodsManager.instance.Good_GetDictInfo(GameData.instance.UseShampooID);
        // The item's Data06 is the wash length in seconds and must be above zero for the per-frame
        // fraction to be meaningful.
        Wash_Dog_MaxTime = Convert.ToInt32(_good.Data06);
        WashDogTime = Wash_Dog_MaxTime;
        ShampooProp = DataAnalysis.DataAnalysis_1(_good.Data03);
        // The effect starts at CLEAN_LOW to match Wash_State_One.
        newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_LOW);
        washdogoffset = 10f;
        GetDropManager.instance.PutOnOffSendToServer(false);
    }

    /// <summary>
    /// 设置洗澡进度显示
    /// </summary>
    void SetWashDogGameShow()
    {
        // Fraction of shampoo remaining: with 20 seconds in total and 15 left, it is 0.75.
        UseShampooPercent = (float)WashDogTime / Wash_Dog_MaxTime;
        UIBathroom.instance.ShampooVolume = UseShampooPercent;
        EffectAddType();
    }

    /// <summary>
    /// 根据洗澡时间转换洗澡效果
    /// </summary>
    void ChangeWashEffect()
    {
        // Stages only move forward, at most one per frame, each time the remaining percentage
        // (fraction times 100) falls below the next DogsGameDefines threshold; the last stage
        // tells the UI the shampoo has run out.
        switch (WashState)
        {
            case WASH_STATE.Wash_State_One:
                if (UseShampooPercent * 100 < DogsGameDefines.WASH_EFFECT_MIDDLE_TO_HIGH)
                {
                    newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_MIDDLE);
                    WashState = WASH_STATE.Wash_State_Two;
                }
                break;
            case WASH_STATE.Wash_State_Two:
                if (UseShampooPercent * 100 < DogsGameDefines.WASH_EFFECT_LOW_TO_MIDDLE)
                {
                    newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_HIGH);
                    WashState = WASH_STATE.Wash_State_Three;
                }
                break;
            case WASH_STATE.Wash_State_Three:
                if (UseShampooPercent * 100 <= DogsGameDefines.WASH_EFFECT_TO_STOP)
                {
                    UIBathroom.instance.DogsShampooRanOut();
                    newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_STOP);
                    WashState = WASH_STATE.Wash_State_Stop;
                }
                break;
            case WASH_STATE.Wash_State_Stop:
                break;
        }
    }

    /// <summary>
    /// 清洁效果增加方式处理
    /// </summary>
    void EffectAddType()
    {
        // The integer part of the shampoo's percent field selects the mode: 0 adds cleanliness in
        // proportion to elapsed time, and every other value adds nothing here.
        switch ((int)ShampooProp.percent)
        {
            case 0:
                {
                    // Example: with value 30, 20 seconds in total and 5 left, the added amount is
                    // 30 × 15 / 20 = 22.5; starting from Clean 50, this gives (50 + 22.5) / 100 =
                    // 0.725, capped at 1.
                    float _addvalue = ShampooProp.value * (Wash_Dog_MaxTime - WashDogTime) / Wash_Dog_MaxTime;
                    if (_addvalue / washdogoffset >= 1)
                    {
                        washdogoffset += 10f;
                    }
                    float value = (StartCleanValues + _addvalue) / 100;
                    UIBathroom.instance.WashValue = value > 1 ? 1 : value;
                    // The tutorial receives the clean value as a whole number from 0 to 100; 0.725
                    // becomes 72 after truncation.
                    UITutorial.instance.CheckCurAttribute(protocol.EnumDogProp.EDP_Clean, (int)(UIBathroom.instance.WashValue * 100));
                }
                break;
            case 1:
                break;
        }
    }

    /// <summary>
    /// 将游戏结果发送到服务器上
    /// </summary>
    public void SendGameMessageToServer()
    {
        // Elapsed time is rounded to the nearest second by adding 0.5 before truncating: 20
        // seconds in total with 4.6 left gives 15.4 + 0.5 = 15.9, which is sent as 15. The drop
        // counts are scaled by the DogsGameDefines factors and then truncated.
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID
                , newGameMain.instance.selectDogManager.dog_id, GameData.instance.UseShampooID
                , (int)(Wash_Dog_MaxTime - WashDogTime + 0.5f)
                , (int)(UIBathroom.instance.Drop_Count_Time * DogsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP),
            0, (int)(UIBathroom.instance.Drop_Count_Time * DogsGameDefines.DOG_CLEAN_FOR_EXP_DROP));
    }

    /// <summary>
    /// Restores the full timer, the first stage, the CLEAN_LOW effect and the offset for a new
    /// wash.
    /// </summary>
    public void ResetWashDogsGame()
    {
        SetUPWashDogGame();
    }
}
