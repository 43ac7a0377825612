/*
 * Captures the screen without the UI and shows it in a photo window with two share buttons, then
 * saves it as a PNG. takePhoto starts the screenShot coroutine, which reads the frame into
 * screenTex, opens the window and saves a copy, scaled down first if the longer side is over 1024.
 * isWriting blocks a second capture until SavePicture clears it. DestoryPhoto frees the texture
 * and the buttons.
 */
using UnityEngine;
using System.Collections;

public class ScreenShot : MonoBehaviour
{
	private Texture2D screenTex;
	GameObject FacebookShare;
	GameObject SinaShare;
	GameObject WXShare;
	GameObject KakaoShare;
	
	static int PHOTO_WINDOW_ID = 100;
	static int PHOTO_WINDOW_X;
	static int PHOTO_WINDOW_Y;
	static int PHOTO_WINDOW_W;
	static int PHOTO_WINDOW_H;
	bool isWriting;
	static bool needToResize;

	void Start() {
		PHOTO_WINDOW_X = Screen.width/4;
		PHOTO_WINDOW_Y = Screen.height/4;
        // Window size depends only on screen height at a 4:3 shape; with height 513 it is 247 high
        // and (int)329.33 = 329 wide.
        PHOTO_WINDOW_H = (int)(Screen.height*247/513.0);
        PHOTO_WINDOW_W = (int)(Screen.height*247*4/3.0/513.0);
	}
	
	void doPhotoWindow(int windowID) {    
		GameObject Phtoto = GameObject.Find("Phtoto");
		SimpleSprite QRspr = (SimpleSprite)Phtoto.GetComponent("SimpleSprite");
		QRspr.SetTexture(screenTex);
		// Keeps the screen's aspect at a height of 630 using integer math, so 1920x1080 gives
		// 1920*630/1080 = 1120 wide.
		QRspr.SetSize(Screen.width * 630 / Screen.height, 630);
		QRspr.SetUVs(new Rect(0f, 0f, 1f, 1f));
		
		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMENURSERY)
		{
			UINursery.instance.PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.THEN_CALL_BACK_FUNCTION);
			UINursery.instance.PhotoBG.SetSize(Screen.width * 630 / Screen.height + 20, 650);
		}
		else
		{
			UIHouse.instance.PhotoBG.SetSize(Screen.width * 630 / Screen.height + 20, 650);
			UIHouse.instance.PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.THEN_CALL_BACK_FUNCTION);
		}
		
		SinaShare = HelperTool.NewGameObject("UI/Share/SinaShare");
		WXShare = HelperTool.NewGameObject("UI/Share/WeChatShare");
		
		Transform photoParent = (newGameMain.instance.curScene == newGameMain.GameScene._GAMENURSERY) ? UINursery.instance.PhotoWindow.transform : UIHouse.instance.PhotoWindow.transform;
		Vector3 pfPos1 = SinaShare.transform.position;
		// The prefab's world position is reused as a local offset under the photo window.
		SinaShare.transform.parent = photoParent;
		SinaShare.transform.localPosition = pfPos1;
		
		Vector3 pfPos2 = WXShare.transform.position;
		WXShare.transform.parent = photoParent;
		WXShare.transform.localPosition = pfPos2;
		
		UIButton buttonS = SinaShare.GetComponent<UIButton>();
		// Both buttons call into UIHouse.instance, even in the nursery scene.
		buttonS.scriptWithMethodToInvoke = UIHouse.instance;
		buttonS.methodToInvoke = "SinaSharePicture";
		LocalizationManager.SetVersionFunctionControl(buttonS);	
		
		UIButton buttonW = WXShare.GetComponent<UIButton>();
		buttonW.scriptWithMethodToInvoke = UIHouse.instance;
		buttonW.methodToInvoke = "WXSharePicture";
		LocalizationManager.SetVersionFunctionControl(buttonW);	
	}
	
	/// <summary>
	/// Does nothing until a capture has made screenTex.
	/// </summary>
	public void DestoryPhoto() {
		if(screenTex == null)
        {
			return;
		}

		Destroy(screenTex);
		Destroy(SinaShare);
		Destroy(WXShare);
	}
	
	public void takePhoto() {
		if(isWriting == false) {
			try {
				StartCoroutine(screenShot());
				isWriting = true;
			} catch(System.Exception ex) {
				Debug.LogException(ex);
			}
		}
	}
	
	public void ScaleTextureThenSave(Texture2D source,int targetWidth,int targetHeight){
	    Texture2D result=new Texture2D(targetWidth,targetHeight,source.format,true);
	    Color[] rpixels=new Color[targetWidth*targetHeight];
	    for(int y=0; y<targetHeight; y++) {
	       for(int x=0; x<targetWidth; x++) {
	          // Dividing by size minus one makes the last row and column sample at exactly 1.0,
	          // the source's far edge.
	          rpixels[y*targetWidth+x] = source.GetPixelBilinear((float)x/(float)(targetWidth-1),(float)y/(float)(targetHeight-1));
	       }
	    }
	    result.SetPixels(rpixels,0);
	    result.Apply();
		
		SavePicture(result);
		
		// Only the scaled copy is freed here; screenTex stays alive for the photo window.
		Destroy(result);
	}
	
	void SavePicture(Texture2D tex) {
		byte[] bytes = tex.EncodeToPNG();
		// On the Windows web player the PNG is encoded but not written.
		if(Application.platform != RuntimePlatform.WindowsWebPlayer) {
			try {
				MakePic pic = new MakePic();
				pic.MakePicture(Application.persistentDataPath + "/SavedScreen.png", bytes);
			} catch (System.Exception e) {
				Debuger.Log(e.Message);
			}
		}
		
		// Reached even when the write throws, because the exception is caught, so later captures
		// still run.
		isWriting = false;
	}
	
	public IEnumerator screenShot() {
		// A far clip of 0 keeps that camera from drawing, so the UI is left out of the capture.
		GameObject.Find("EZGUI_Camera").camera.farClipPlane = 0;
		// ReadPixels needs the frame to be fully rendered first.
		yield return new WaitForEndOfFrame();
		
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float ratio = screenWidth/screenHeight;
		
		int imageWidth = (int)screenWidth;
		int imageHeight = (int)screenHeight;
		
		screenTex = new Texture2D((int)screenWidth, (int)screenHeight, TextureFormat.RGB24, false);
		screenTex.ReadPixels(new Rect(0, 0, screenWidth, screenHeight), 0, 0);
		screenTex.Apply();
		GameObject.Find("EZGUI_Camera").camera.farClipPlane = 1000;
		
		doPhotoWindow(PHOTO_WINDOW_ID);
		
		if(screenWidth > screenHeight) {
			if(screenWidth > 1024) {
				imageWidth = 1024;
				// For 1920x1080 the ratio is 1.78, giving 1024x576.
				imageHeight = (int)(imageWidth / ratio);
				
				needToResize = true;
			}
		} else {
			if(screenHeight > 1024) {
				imageHeight = 1024;
				// For 1080x1920 this gives 1024 * 0.5625 = 576 wide.
				imageWidth = (int)(imageHeight * ratio);
				
				needToResize = true;
			}
		}
		
		Debuger.Log("width is " + screenWidth + ", height is " + screenHeight + ", ratio is " + ratio + "," + 
		"imageWidth is " + imageWidth + ", imageHeight is " + imageHeight);
		
		if(needToResize) {
			ScaleTextureThenSave(screenTex, imageWidth, imageHeight);
		} else {
			SavePicture(screenTex);
		}
	}
}
