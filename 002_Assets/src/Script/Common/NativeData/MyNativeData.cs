/*
 * Stores small per-player values in PlayerPrefs under keys built from a type key or a player id.
 * MyNativeData takes the derived type as T, so GetPlayerData and SetPlayerData delegate to the
 * subclass's ConvertPlayerData, GetCurDataKey and ToString. NativeDataManager reads the same
 * "RoleInfo" key directly and also holds the fight order and server choice keys.
 */
using System.Text;
using UnityEngine;

/// <summary>
/// the base for native data , common player data model interface class , save data for many type ;
/// </summary>
public class MyNativeData<T> where T : MyNativeData<T>
{
    #region viewmodel
    public int id;
    public static string DataTypeKey = string.Empty;

    #endregion
    #region service function
    public T GetPlayerData(T info)
    {
        return info.ConvertPlayerData(info);
    }
    public virtual void SetPlayerData(T info)
    {
        // For a MyNativeRoleData with id 7 this writes the key "RoleInfo7", and the value is
        // ToString's current game time, not LastRobTime.
        PlayerPrefs.SetString(info.GetCurDataKey() + info.id, info.ToString());
    }
    public virtual string GetCurDataKey()
    {
        // A subclass that declares its own static DataTypeKey hides this field rather than setting
        // it, so it must override this method to use its own key.
        return MyNativeData<T>.DataTypeKey;
    }
    public virtual T ConvertPlayerData(T info)
    {
        return null;
    }
    public override string ToString()
    {
        return base.ToString();
    }
    #endregion
}
/// <summary>
/// player frienddog info
/// </summary>
public class MyNativeRoleData : MyNativeData<MyNativeRoleData>
{
    /// <summary>
    /// Hides the base static field; the overrides below read this "RoleInfo" value.
    /// </summary>
    public static string DataTypeKey = "RoleInfo";
    #region viewmodel
    public string LastRobTime = string.Empty;
    #endregion
    #region service funcion
    public override MyNativeRoleData ConvertPlayerData(MyNativeRoleData info)
    {
        // Fills LastRobTime on the object passed in and returns that same object.
        if (PlayerPrefs.HasKey(DataTypeKey + info.id))
        {
            info.LastRobTime = PlayerPrefs.GetString(DataTypeKey + info.id);
        }
        return info;
    }
    public override string ToString()
    {
        return DataAnalysis.GetGameTime().ToString();
    }
    public override string GetCurDataKey()
    {
        return MyNativeRoleData.DataTypeKey;
    }
    #endregion
}
/// <summary>
/// manager for all native data ;
/// </summary>
public class NativeDataManager
{
    private static NativeDataManager sInstance = null;
    public static NativeDataManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NativeDataManager();
            }
            return sInstance;
        }
    }
    public int PlayerId = 0;
    #region player data model
    /// <summary>
    /// the last rob time saved for the current player ;
    /// </summary>
    public string LastRobTime
    {
        get
        {
            // Reads the key that SetPlayerData writes, "RoleInfo" plus PlayerId, and returns empty
            // text when nothing was saved.
            if (PlayerPrefs.HasKey("RoleInfo" + PlayerId))
            {
                return PlayerPrefs.GetString("RoleInfo" + PlayerId);
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// get dogfight order native ;
    /// </summary>
    /// <param name="dogid"></param>
    /// <returns></returns>
    public int GetDogFightOrder(int dogid)
    {
        // Player 3 and dog 12 use the key "3DogFightOrder12"; with no saved value the order is
        // 100.
        if (PlayerPrefs.HasKey(PlayerId + "DogFightOrder" + dogid))
        {
            return PlayerPrefs.GetInt(PlayerId + "DogFightOrder" + dogid);
        }
        return 100;
    }
    public void SetDogFightOrder(int dogid, int order)
    {
        PlayerPrefs.SetInt(PlayerId + "DogFightOrder" + dogid, order);
    }

	#endregion
    #region local server data
    public static string TypeGetServerChoice()
    {
        if (PlayerPrefs.HasKey("ServerChoice"))
        {
            return PlayerPrefs.GetString("ServerChoice");
        }
        return string.Empty;
    }
    public static void SetServerChoice(string server)
    {
        PlayerPrefs.SetString("ServerChoice", server);
    }
    #endregion
}
