using UnityEngine;

/// <summary>
/// Moves this object onto the point where the pointer touches the selected dog, and plays a touch
/// sound while the button is held. A press starts a touch when the pet manager allows touching, the
/// pointer is not over UI and the raycast hits the dog. On a new touch the object snaps to the hit
/// point facing the collider, and MouseBehaviourManager is switched off. On release the sound
/// stops, the object is parked off-screen and mouse behaviour is switched back on.
/// </summary>
public class TouchHand : MonoBehaviour {

    private Transform Self_TF;
    private GameObject Self_GO;
    /// <summary>
    /// Written only by isRayColDog when it returns true, and read straight after that call.
    /// </summary>
    private RaycastHit R_Hit;
	private AllPetManager petManager=null;
	
	private bool isTouch;

    private bool mIsPlayAudio;
    private GameObject mTouchSound;
    

	// Use this for initialization
	void Start () {
        Self_TF = transform;

        isTouch = false;
		petManager = newGameMain.instance.selectDogManager;
        // Far-away position used as "hidden" whenever no touch is shown.
        Self_TF.position = new Vector3(-1000, -1000, -1000);
        mTouchSound = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/touchsound");
        mTouchSound.name = "TouchHandSound";
	}
	
	// Update is called once per frame
	void Update () {
        // The release is handled first, so the held branch below is skipped in that frame.
        if (isTouch && GameInput.GetMouseButtonUp(0))
        {
            mTouchSound.audio.Stop();
            isTouch = false;
            mIsPlayAudio = false;
            Self_TF.position = new Vector3(-1000, -1000, -1000);
            MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
        }

        if (isTouch)
        {
            // Play runs once per touch instead of restarting every frame.
            if (mIsPlayAudio==false)
            {
                mTouchSound.audio.Play();
                mIsPlayAudio = true;
            }
            #region brush
            if (!UIManager.instance.DidAnyPointerHitUI() && isRayColDog())
            {
                Self_TF.position = this.R_Hit.point;
                Self_TF.LookAt(R_Hit.collider.transform.position);
            }
            else
            {
                Self_TF.position = new Vector3(-1000, -1000, -1000);
			}
			#endregion
        }

		if (petManager != null && petManager.canTouch && GameInput.GetMouseButtonDown(0) && !UIManager.instance.DidAnyPointerHitUI() && isRayColDog())
        {
            isTouch = true;
            Self_TF.position = this.R_Hit.point;
            Self_TF.LookAt(R_Hit.collider.transform.position);


            MouseBehaviourManager.instance.PutOnOffMouseBehaviour(false);
        }
	}
	
	bool isRayColDog()
	{		
		RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
		
		if(hits == null)
			return false;

		string objectName = string.Empty;
		
		
		// A hit counts only when its root object has the selected dog's name and the collider sits
		// on a child rather than the root itself. With no selected dog the name is empty.
		foreach ( RaycastHit hit in hits )
		{
			objectName = hit.transform.root.gameObject.name;
            GameObject selectDog = newGameMain.instance.selectPetControl;
            string selectDogName=  selectDog != null ? selectDog.name : string.Empty;
			//如果摸到Collider属于狗的部分则return true
            if (objectName == selectDogName &&  hit.collider != null && hit.collider.gameObject.name != selectDogName)
			{
				R_Hit = hit;
				return true;
			}
		}
		
		return false;
		
	}
}
