using UnityEngine;
using System.Collections.Generic;

#region Helper Classes
public class TextureManager : MonoBehaviour
{
    //many sprite batching together in the class  record material count
    private int mMaterialCount = 0;
    private static TextureManager sInstance = null;

    //path 
    private string mPath = "UI/New 1024 Sprite Atlases/";

    //loaded atlas: material name -> material (its mainTexture was loaded by this class)
    private Dictionary<string, Material> mMaterials = new Dictionary<string, Material>();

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
        if (mMaterials.ContainsKey(textureName))
        {
            return;
        }
        Material mat = Resources.Load(mPath + textureName) as Material;
        if (mat == null)
        {
            return;
        }
        if (mat.mainTexture == null)
        {
            mat.mainTexture = Resources.Load(mPath + TextureNameOf(textureName)) as Texture;
        }
        mMaterials.Add(textureName, mat);
        mMaterialCount++;
    }

    //"Icon_Goods Material" -> "Icon_Goods"
    private string TextureNameOf(string materialName)
    {
        int index = materialName.ToLower().LastIndexOf(" material");
        return index > 0 ? materialName.Substring(0, index) : materialName;
    }

    /// <summary>
    /// unloading the entire texture 
    /// note: can not be those texture used in the new script especial the managed_tex 
    /// </summary>
    /// <returns>no return</returns>
    public void UnLoadTexture()
    {
        foreach (string name in new List<string>(mMaterials.Keys))
        {
            UnLoadTexture(name);
        }
    }

    public void UnloadTexOutSide(string name)
    {
        if (mMaterials.ContainsKey(name))
        {
            UnLoadTexture(name);
            return;
        }
        Material mat = Resources.Load(mPath + name) as Material;
        if (mat != null && mat.mainTexture != null)
        {
            Texture tex = mat.mainTexture;
            mat.mainTexture = null;
            Resources.UnloadAsset(tex);
        }
    }

    public void UnLoadTexture(string name)
    {
        Material mat;
        if (!mMaterials.TryGetValue(name, out mat))
        {
            return;
        }
        mMaterials.Remove(name);
        mMaterialCount--;
        if (mat != null && mat.mainTexture != null)
        {
            Texture tex = mat.mainTexture;
            mat.mainTexture = null;
            Resources.UnloadAsset(tex);
        }
    }

    //unloading the specific texture 
    public void UnLoadTextureRef(Texture tex)
    {
        if (tex == null)
        {
            return;
        }
        foreach (Material mat in mMaterials.Values)
        {
            if (mat != null && mat.mainTexture == tex)
            {
                mat.mainTexture = null;
            }
        }
        Resources.UnloadAsset(tex);
    }

    public void UnloadManagedTexture()
    {
        //textures no longer referenced by any material (managed_tex) are freed by the engine
        Resources.UnloadUnusedAssets();
    }
}
#endregion
