/*
 * Drops a chest object from a height of 500 down to the ground under the EZGUI_Camera transform,
 * then plays its sound and shows the discover cue. Once UIHouse.instance.IsPlayAnimForBox turns
 * true, it plays the "chest" animation and particles once. More than one second after that, it
 * calls UIHouse.instance.ExitDiscover on every frame.
 */
using UnityEngine;

public class SceneChestBehaviour : MonoBehaviour
{
    private bool     isOnGround = false;

    private Transform ReTrans;

    private float mHeight = 0;

    private float mTime = 0;

    private Vector3 vec;
   
    private bool mPlayAnim = false;

    private float AnimTime = 0;

    private SpriteText mCue;

    private UnityEngine.ParticleSystem mParticle;

    private UnityEngine.AudioSource mAudio;

    private Transform DiscovercueBG;

    void Start()
    {
        ReTrans = transform;
        // Reparenting comes first, so the local position, rotation and scale set next are relative
        // to the camera object.
        ReTrans.parent = GameObject.Find("EZGUI_Camera").transform;

        mHeight = 500;
        ReTrans.localPosition = new Vector3(38f, mHeight, 216f);

        ReTrans.localRotation = Quaternion.Euler(350, 310, 20);
        ReTrans.localScale = new Vector3(30, 30, 30);
        // Stops the default animation so the chest stays still until Update plays "chest".
        animation.Stop();
        DiscovercueBG = HelperTool.FindChildTransform(gameObject, "DiscovercueBG");
        mCue = HelperTool.FindChildTransform(gameObject, "Discovercue").GetComponent<SpriteText>();
        mCue.Text = DogsGameDefines.DISCOVER_NOTE;
        mCue.Hide(true);
        mParticle = HelperTool.FindChildTransform(gameObject, "Particle System").GetComponent<UnityEngine.ParticleSystem>();
        mAudio = GetComponent<UnityEngine.AudioSource>();
        mParticle.Stop();
    }

    void Update()
    {
        
        if (!isOnGround)
        {
            vec = ReTrans.localPosition;
            if (mHeight > 0)
            {
                mTime += Time.deltaTime;
                // The drop per frame grows with the square of elapsed time. At 60 frames per
                // second the first frame lowers the height by about 0.03, and by mTime = 1 each
                // frame lowers it by 100.
                mHeight -= 100 * mTime * mTime;
                vec.y = mHeight;
                ReTrans.localPosition = vec;
            }
            else
            {
                mAudio.Play();
                mCue.Hide(false);
                DiscovercueBG.localScale = new Vector3(1, 1, 1);
                // The height may have passed below zero on the last step, and that value is kept
                // as the resting y.
                vec.y = mHeight;
                ReTrans.localPosition = vec;
                isOnGround = true;
            }
        }
        if (UIHouse.instance.IsPlayAnimForBox == true && !mPlayAnim)
        {
            mPlayAnim = true;
            animation.Play("chest");
            mParticle.Play();
        }

        if (mPlayAnim == true)
        {
            AnimTime += Time.deltaTime;
            if (AnimTime > 1)
            {
                UIHouse.instance.ExitDiscover();
            }
        }
    }
}
