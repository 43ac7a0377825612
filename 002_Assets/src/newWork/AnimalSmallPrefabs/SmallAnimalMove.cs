/*
 * Moves a spawned small animal in a straight line from a random spot in the negative x/z quarter
 * toward a random target in the positive quarter, and removes it on arrival. Flying animals travel
 * at height 2 and ground animals at 0.03; the fly flag and speed come from gather config by object
 * name. Movement waits for SmallAnimCreate.mCanMove. An optional coroutine sends the capture
 * request itself after HomeAniShowTime.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 此脚本用于行走的小动物
/// </summary>
public class SmallAnimalMove : MonoBehaviour
{

    private Vector3 mTargetPos;
    public bool mShouldDestroy = false;
    private bool CanFly = false;
    public float mSpeed = 1;

    void Start()
    {
        CanFly = PtGatherItemInfoConfig.GetGatherItemFlyFlag(this.gameObject.name, ref mSpeed);
        float randomx = UnityEngine.Random.Range(-12.1f, 0);
        // Integer arguments select Unity's int overload, whose upper bound is exclusive. The start
        // z is therefore a whole number from -23 to -1, and the target z below is one from 0 to
        // 22.
        float randomz = UnityEngine.Random.Range(-23, 0);
        if (CanFly)
        {
            transform.position = new Vector3(randomx, 2f, randomz);
            mTargetPos.y = 2f;
        }
        else
        {
            transform.position = new Vector3(randomx, 0.03f, randomz);
            mTargetPos.y = 0.03f;
        }
        
        mTargetPos.x = UnityEngine.Random.Range(0, 13.1f);
        mTargetPos.z = UnityEngine.Random.Range(0, 23);

        transform.LookAt(mTargetPos);
        animation.wrapMode = WrapMode.Loop;
        animation.Play();
        mShouldDestroy = false;
        
        // A free dog is switched to chase the animal and mCanMove is left as it is. Otherwise the
        // animal starts moving at once.
        if (newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_AI || (newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_RANDOM_IDLE))
        {
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_CATCH_MOVE);
        }
        else
        {
            SmallAnimCreate.instance.mCanMove = true;
        }

        if (InfoExChange.instance.CurPlayerShowInfo.ISRoleAutoGetAniSign)
        {
            StartCoroutine("AutoGetAni");
        }
    }

    void Update()
    {
        if (SmallAnimCreate.instance.mCanMove)
        {
            if (Vector3.Distance(transform.position, mTargetPos) > 0.5)
            {
                // After LookAt, local forward points at the target, so this moves straight toward
                // it.
                transform.Translate(Vector3.forward * mSpeed * Time.deltaTime);
            }
            else
            {
                mShouldDestroy = true;
            }
        }
        if (mShouldDestroy)
        {
            DestroyAni();
        }
    }

    /// <summary>
    /// 销毁小动物
    /// </summary>
    private void DestroyAni()
    {
        // DestroyImmediate removes the object at once, so SmallAnimCreate's getter reports no
        // animal in the same frame.
        GameObject.DestroyImmediate(this.gameObject);

        SmallAnimCreate.instance.currentSmallAnimal = null;
    }

    private System.Collections.IEnumerator AutoGetAni()
    {
        yield return new WaitForSeconds(DogsGameDefines.HomeAniShowTime);
        mShouldDestroy = true;
        //发送消息
        NetControl.instance.netbase.CaptureSmallAnimalInHome(newGameMain.instance.selectDogManager.dog_id, PtGatherItemInfoConfig.GetGatherItemID(this.gameObject.name));
    }
}
