using UnityEngine;

#region Helper Classes
public class TextureManager : MonoBehaviour
{
    //many sprite batching together in the class  record material count
    private int mMaterialCount = 0;
    private static TextureManager sInstance = null;

    //path 
    private string mPath = "UI/New 1024 Sprite Atlases/";

    public static TextureManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject controllMain = GameObject.Find("TextureManager");
                if (controllMain != null)
                {
                    sInstance = (TextureManager)controllMain.GetComponent<TextureManager>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// loading texture from the respective folders 
    /// </summary>
    public void LoadTexture(string textureName)
    {

    }

    /// <summary>
    /// unloading the entire texture 
    /// note: can not be those texture used in the new script especial the managed_tex 
    /// </summary>
    /// <returns>no return</returns>
    public void UnLoadTexture()
    {
    }

    public void UnloadTexOutSide(string name)
    {
     
    }

    public void UnLoadTexture(string name)
    {
        
    }

    //unloading the specific texture 
    public void UnLoadTextureRef(Texture tex)
    {

    }

    public void UnloadManagedTexture()
    {

    }
}
#endregion
