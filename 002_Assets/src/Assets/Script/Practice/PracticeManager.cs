/*
 * Holds the call-dog state for practice, spawns heart particles on the selected dog while it is
 * stroked (no more than one a second), and tests whether a screen tap hit that dog. Both methods
 * read the current dog from newGameMain.instance, so they do nothing until a dog is selected
 * there.
 */
using UnityEngine;

/// <summary>
/// 练习(叫狗、抚摸)管理: 叫狗状态, 抚摸时的爱心粒子, 点击是否点到狗
/// </summary>
public class PracticeManager : MonoBehaviour
{
    private static PracticeManager sInstance;
    /// <summary>
    /// On first read it looks for an object named PracticeManager, creates one if none exists, and
    /// adds the component if it is missing. Unlike LoadPhotoManager, the object is not kept across
    /// scene loads.
    /// </summary>
    public static PracticeManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("PracticeManager");
                if (go == null)
                {
                    go = new GameObject("PracticeManager");
                }
                sInstance = go.GetComponent<PracticeManager>();
                if (sInstance == null)
                {
                    sInstance = go.AddComponent<PracticeManager>();
                }
            }
            return sInstance;
        }
    }

    public CallDogState Call_Dog_State = CallDogState.Start;    //是否可以叫狗

    private float love_particle_time = 0;   //上一个爱心粒子的时间
    private const float LOVE_PARTICLE_INTERVAL = 1.0f;
    private const float LOVE_PARTICLE_LIFE = 2.0f;

    // 抚摸狗时在狗身上冒爱心
    public void CreateLoveParticle()
    {
        // The zero check lets the first call through. After that, a call within one second of the
        // last spawn is dropped: with the last spawn at 10.0, a call at 10.6 returns and a call at
        // 11.0 spawns.
        if (Time.time - love_particle_time < LOVE_PARTICLE_INTERVAL && love_particle_time > 0)
            return;
        love_particle_time = Time.time;
        AllPetManager petManager = newGameMain.instance.selectDogManager;
        if (petManager == null)
            return;
        GameObject love = HelperTool.NewGameObject("01_Particles/Object/Tool/love");
        if (love == null)
            return;
        // When the dog has a ray bone, the heart uses the manager's bone position. Otherwise it
        // sits at the model's own transform.
        love.transform.position = petManager.mRayBoneTrans != null ? petManager.mRayBonePos : petManager.transform.position;
        Destroy(love, LOVE_PARTICLE_LIFE);
    }

    // 点击是否点到了当前选中的狗
    public bool isRayColDogs()
    {
        RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
        if (hits == null)
            return false;
        GameObject selectDog = newGameMain.instance.selectPetControl;
        if (selectDog == null)
            return false;
        foreach (RaycastHit hit in hits)
        {
            if (hit.transform == null)
                continue;
            // The hit is compared by the name of its root object, so a hit on any collider under
            // the selected PetControl root counts.
            if (hit.transform.root.gameObject.name == selectDog.name)
                return true;
        }
        return false;
    }
}
