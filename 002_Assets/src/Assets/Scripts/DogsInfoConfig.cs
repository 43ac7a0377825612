/*
 * Holds all dog catalogue data in a lazily created singleton. LoadConfig reads the text asset once
 * and hands it to LoadStringXMl. That method fills DogDict by DogItemID, adds a DogDataSet per dog
 * to DogList and loads each dog's texture into DogImageDict. It then sorts DogList ascending by
 * SortOrder. SetDogBuyInfo later overwrites the BuyFlag values from a server key/value list and
 * raises IsBuyInfoRead, which other code reads to know purchase state has arrived.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using protocol;

public class DogsInfoConfig
{
    //保证一定从客户端取到商店物品是否有购买过信息
    public bool IsBuyInfoRead = false;

    /// <summary>
    /// The flag is static while the dictionaries belong to the instance; since all access goes
    /// through instance, the two stay in step.
    /// </summary>
    private static bool isload;

    //加载过的狗选项
    public List<DogDataSet> DogList = new List<DogDataSet>();
    //狗的字典表
    public Dictionary<int, DogInfo> DogDict = new Dictionary<int, DogInfo>();
    //狗的2D图片
    public Dictionary<int, Texture2D> DogImageDict = new Dictionary<int, Texture2D>();

    private static DogsInfoConfig sInstance = null;
    /// <summary>
    /// The first read creates the single object; there is no locking around it.
    /// </summary>
    public static DogsInfoConfig instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new DogsInfoConfig();
            }
            return sInstance;
        }
    }

    public class DogInfo
    {
        public int DogItemID;
        public int SortOrder;               // 排序序号;
        public string DogName;
        public byte Breed;
        public string Icon;
        public byte Quality;
        public string AvaTraitsList1;
        public string AvaTraitsList2;
        public string AvaTraitsList3;
        public int CashPrice;
        public int GoldPrice;
        public int GemPrice;
        public byte AvailableForCreateRole;
        public protocol.EnumPhysiqueType Physique;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public string Describe;
        public int BornProbability;
        public byte InitHealth;
        public short InitMaxBones;
        public byte FoodDuceSpeed;
        public byte WaterDuceSpeed;
        public byte CleanDuceSpeed;
        public byte IntimacyDuceSpeed;
        public short InitSpeed;
        public byte LevelUpAddSpeed;
        public short InitStamina;
        public byte LevelUpAddStamina;
        public short InitAgile;
        public byte LevelUpAddAgile;
        public short InitCharm;
        public string InitMotionSet;
        public int MaturityFullAwardRoleExp;
        public int MaturityFullInteractDropID;
        public int MaturityFullInteractDropRateBase;
        public int MaturityFullInteractDropRate;
        public int DogInteractDropID;
        public int DogInteractDropRateBase;
        public int DogInteractDropRate;
        public string Introduce;
        public bool ClothFlag;
        public bool BuyFlag;            //已经购买过的
        public int RareLevel;
    }

    public void LoadConfig(string configFile)
    {
        if (isload)
            return;
        // Set before reading, so a failed load is not retried through LoadConfig.
        isload = true;
        
        string contex = HelperTool.LoadTextAsset(configFile);

        LoadStringXMl(contex);
    }

    /// <summary>
    /// Can be called directly with XML text; it does no once-only check, and calling it twice with
    /// the same data throws on duplicate dog IDs.
    /// </summary>
    public void LoadStringXMl(string contex)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(contex);

        XmlNode node = xmlDoc.SelectSingleNode("Items");

        if (node.NodeType == XmlNodeType.Comment)
            return;

        XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
        for (int i = 0; i < nodeList.Count; ++i)
        {
            if (nodeList[i].NodeType == XmlNodeType.Comment)
                continue;

            XmlElement xeItem = (XmlElement)nodeList[i];

            DogInfo dog = new DogInfo();
            // DogItemID is converted without the "0" prefix, so an empty value throws instead of
            // becoming 0.
            dog.DogItemID = System.Convert.ToInt32(xeItem.GetAttribute("DogItemID"));
            dog.DogName = xeItem.GetAttribute("DogName");
            // The "0" prefix turns an empty attribute into 0: "" gives "0" and 0, while "3" gives
            // "03" and 3.
            dog.Breed = System.Convert.ToByte("0" + xeItem.GetAttribute("Breed"));
            dog.Icon = xeItem.GetAttribute("Icon");
            dog.Quality = System.Convert.ToByte("0" + xeItem.GetAttribute("Quality"));
            dog.AvaTraitsList1 = xeItem.GetAttribute("AvaTraitsList1");
            dog.AvaTraitsList2 = xeItem.GetAttribute("AvaTraitsList2");
            dog.AvaTraitsList3 = xeItem.GetAttribute("AvaTraitsList3");
            dog.CashPrice = System.Convert.ToInt32("0" + xeItem.GetAttribute("CashPrice"));
            dog.GoldPrice = System.Convert.ToInt32("0" + xeItem.GetAttribute("GoldPrice"));
            dog.GemPrice = System.Convert.ToInt32("0" + xeItem.GetAttribute("GemPrice"));
            // Describe and Introduce read attributes whose names depend on the current language.
            dog.Describe = xeItem.GetAttribute(LocalizationManager.GetDogInfoName());
            dog.Introduce = xeItem.GetAttribute(LocalizationManager.GetDogInfoDescribe());
            dog.InitHealth = System.Convert.ToByte("0" + xeItem.GetAttribute("InitHealth"));
            dog.InitMaxBones = System.Convert.ToInt16("0" + xeItem.GetAttribute("InitMaxBones"));
            dog.FoodDuceSpeed = System.Convert.ToByte("0" + xeItem.GetAttribute("FoodDuceSpeed"));
            dog.WaterDuceSpeed = System.Convert.ToByte("0" + xeItem.GetAttribute("WaterDuceSpeed"));
            dog.CleanDuceSpeed = System.Convert.ToByte("0" + xeItem.GetAttribute("CleanDuceSpeed"));
            dog.IntimacyDuceSpeed = System.Convert.ToByte("0" + xeItem.GetAttribute("IntimacyDuceSpeed"));
            dog.InitSpeed = System.Convert.ToInt16("0" + xeItem.GetAttribute("InitSpeed"));
            dog.LevelUpAddSpeed = System.Convert.ToByte("0" + xeItem.GetAttribute("LevelUpAddSpeed"));
            dog.InitStamina = System.Convert.ToInt16("0" + xeItem.GetAttribute("InitStamina"));
            dog.LevelUpAddStamina = System.Convert.ToByte("0" + xeItem.GetAttribute("LevelUpAddStamina"));
            dog.InitAgile = System.Convert.ToInt16("0" + xeItem.GetAttribute("InitAgile"));
            dog.LevelUpAddAgile = System.Convert.ToByte("0" + xeItem.GetAttribute("LevelUpAddAgile"));
            dog.InitCharm = System.Convert.ToInt16("0" + xeItem.GetAttribute("InitCharm"));
            // The integer is cast straight to the enum; it is not checked against the defined
            // members.
            dog.Physique = (EnumPhysiqueType)System.Convert.ToInt32("0" + xeItem.GetAttribute("Physique"));
            dog.NeedRoleLevel = System.Convert.ToByte("0" + xeItem.GetAttribute("NeedRoleLevel"));
            dog.UnlockNeedCash = System.Convert.ToInt32("0" + xeItem.GetAttribute("UnlockNeedCash"));
            // bool.Parse accepts only "True" or "False", ignoring case; a missing attribute reads
            // as "" and throws.
            dog.ClothFlag = bool.Parse(xeItem.GetAttribute("ClothFlag"));
            dog.BuyFlag = bool.Parse(xeItem.GetAttribute("BuyFlag"));
            dog.RareLevel = int.Parse(xeItem.GetAttribute("RareLevel"));
            DogDataSet dataset = new DogDataSet();
            dataset.DogItemID = dog.DogItemID;
            // SortOrder goes only into the DogDataSet; DogInfo.SortOrder is left at 0.
            dataset.SortOrder = System.Convert.ToInt32("0" + xeItem.GetAttribute("SortOrder"));
            // The unlock level is copied from NeedRoleLevel, widened from byte to int.
            dataset.unlock_level = dog.NeedRoleLevel;
            // A repeated DogItemID throws here, before the list entry or image is added.
            DogDict.Add(dog.DogItemID, dog);
            DogList.Add(dataset);
            // Must follow DogDict.Add, because LoadOneImage looks the dog's Icon up through
            // GetDogInfo.
            LoadOneImage(dog.DogItemID);
        }

        //进行排序;
        DogCompare compare = new DogCompare();
        // Sorting once after the loop leaves DogList ordered by SortOrder, e.g. orders 3, 1 and 2
        // end as 1, 2, 3.
        DogList.Sort(compare);
    }

    public bool Dog_IsExistDictInfo(int Dog_ID)
    {
        return DogDict.ContainsKey(Dog_ID);
    }

    public DogInfo GetDogInfo(int Dog_ID)
    {
        // Throws KeyNotFoundException for an unknown ID; Dog_IsExistDictInfo checks first.
        return DogDict[Dog_ID];
    }

    public Texture2D GetDogImage(int id)
    {
        // Returns null both for an unknown ID and for a dog whose texture failed to load.
        if (DogImageDict.ContainsKey(id))
            return DogImageDict[id];
        return null;
    }

    /// <summary>
    /// 加载一只狗的图片
    /// </summary>
    protected void LoadOneImage(int dogitemid)
    {
        // The path is "Image/Dogs/" plus the dog's Icon; if Resources.Load finds nothing, null is
        // stored under the ID.
        DogImageDict.Add(dogitemid, Resources.Load("Image/Dogs/" + DogsInfoConfig.instance.GetDogInfo(dogitemid).Icon) as Texture2D);
    }

    //设置宠物购买信息
    public void SetDogBuyInfo(PtIntKeyValueList doglist)
    {
        // Keys with no matching dog are ignored.
        foreach (PtIntKeyValueInfo dogitem in doglist)
        {
            if (DogDict.ContainsKey(dogitem.Key))
            {
                // Only a value of 1 marks the dog as bought; any other value clears the flag.
                DogDict[dogitem.Key].BuyFlag = (dogitem.Value == 1 ? true : false);
            }
        }
        // Set even when the list is empty or no key matched, since it records that the server data
        // has arrived.
        IsBuyInfoRead = true;
    }
}
