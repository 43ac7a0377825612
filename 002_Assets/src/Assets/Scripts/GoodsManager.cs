/*
 * Reads a goods catalog from XML into four dictionaries, one per item category, each keyed by
 * goods id. For each "Data" node, LoadXmlString uses its BagClass attribute to pick a category,
 * fills the shared DataItem fields, and then fills the fields specific to that category. After all
 * nodes are read, it builds one array of ids per category, ordered by SortOrder. To do this,
 * GetStortList and ListSort share the comparelist field as their working array. Callers reach the
 * data through the lazily created instance, and LoadFromXml loads only on its first call in the
 * process.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using System.Xml;

public class GoodsManager
{
    /// <summary>
    /// Fields shared by every category. LoadXmlString reads each one from the attribute of the same
    /// name on a "Data" node, apart from Describe, whose attribute name comes from
    /// LocalizationManager.GetGoodsName().
    /// </summary>
    public class DataItem
    {
        public int GoodsID;                                     //道具ID
        public string GoodsName;                                //道具名称
        public EnumGoodsClass GoodsClass;                       //道具类型
        public int SortOrder;                                   //道具类型顺序
        public string BagClass;                                 //道具类型容器
        public string ItemType;                                 //道具可用类型
        public string Icon;										//道具图标
        public int CumulateLimit;                               //道具数叠加上限
        public int CashPrice;                                   //道具购买价格（点券）
        public int GoldPrice;                                   //道具购买价格（金币）
        public int GemPrice;                                    //道具购买价格（一定比例的银子）
        public int RepairPriceRate;                             //修复磨损速度，越大磨损越慢，6表示用60天达到最大磨损度。
        public int SellPrice;                                   //道具卖出价格
        public string Describe;                                 //描述
        public string Data03;                                   //暂时存放Icon名字

        public byte NeedRoleLevel;                              //购买时所需的角色等级限制(默认为0)
        public int UnlockNeedCash;                              //购买道具后需要支付的费用(默认为0为免费)
    }

    /// <summary>
    /// Furniture record. noPowerList and powerList are parsed from the Data05 and Data06 strings as
    /// soon as those strings are read, and ExistFurniInteract searches those two lists.
    /// </summary>
    public class FurniItem : DataItem
    {
        public string Data01;                                   //道具图标
        public string Data02;                                   //物件的文件
        public string Data04;                                   //道具互动参数
        public string Data05;                                   //无电情况下可以的互动
        public string Data06;                                   //有电情况下可以的互动
        public string Data07;                                   //道具最收到金钱
        public string Data08;                                   //家具最多堆积个数
        public string Data09;                                   //家具可以放置的区域
        public string Data10;                                   //家具管理中需要用到的名字
        /// <summary>
        /// height, bepile and pile are read only for the "furniture" and "device" bag classes. The
        /// other furniture classes keep the defaults: 0, false and false.
        /// </summary>
        public byte height;                                     //家具的高度

        public bool bepile;                                     //可以被其他家具堆积放置
        public bool pile;                                       //是否可以堆积其他家具放置

        public string CNdescribe;                               //道具简介，方便家装商店显示

        public ArrayList noPowerList;                           //无电时可执行的交互列表
        public ArrayList powerList;                             //有电时可执行的交互列表

        /// <summary>
        /// Set to true when the node has no Isbuy attribute; otherwise true only when its value is
        /// exactly "1".
        /// </summary>
        public bool CanBuy;                                     //true可购买，false不可购买
    }

    public class ClothItem : DataItem
    {
        public string Data01;                                   //衣服的肤质ID1
        public string Data02;                                   //衣服的肤质ID2
        public string Data04;                                   //衣服的肤质ID3
        public string Data05;                                   //衣服的肤质ID4
        public string Data06;                                   //衣服的限制角色
        public int Data07;                                      //衣服的限制至少日照时间
        public int Data08;                                      //衣服的限制至少温度

        public string Data10;                                   //附件有彩色时需要的实心骨骼

        public string CNdescribe;                               //服饰简介，方便服饰商店显示
        public string BONE;                                     //服饰的骨骼名称

        /// <summary>
        /// Unlike FurniItem, the Isbuy attribute must be present here. A missing attribute makes
        /// GetAttributeNode return null, so reading its Value throws. Only "1" gives true.
        /// </summary>
        public bool CanBuy;                                     //true可购买，false不可购买
    }

    /// <summary>
    /// Consumable record. Scene is assigned only when GoodsClass is EGC_Toy or EGC_Others and a
    /// "scene" attribute exists; in every other case it stays null.
    /// </summary>
    public class GoodItem : DataItem
    {
        public string Data01;                                   //存放掉落地上小球的id
        public string Data02;                                   //装满水的下一级道具id
        public string Data04;                                   //增加口渴值
        public string Data05;                                   //增加饱食值
        public string Data06;                                   //增加健康值
        public string Data07;                                   //减少拉屎尿时间
        public string Data08;                                   //是否可以直接使用（0-无，1-有）
        public string Data09;                                   //存放对应的UI
        public string Data10;                                   //吃完的下一级道具id

        public string CNdescribe;                               //道具简介，方便商店显示
        //买玩具或者其他的时候查看是否是场景替换的道具；
        public string Scene;
    }

    public class CollectItem : DataItem
    {
        /// <summary>
        /// Filled from the attribute named by LocalizationManager.GetGoodsDescribe(true). The other
        /// categories pass false for their CNdescribe.
        /// </summary>
        public string TheWay;                                   //获取收藏品的方法
    }

    /// <summary>
    /// Goods ids of each category, ordered by ascending SortOrder. They are rebuilt only at the end
    /// of a LoadXmlString call that reads every node without throwing.
    /// </summary>
    public int[] Furni_StortList;
    public int[] Cloth_StortList;
    public int[] Good_StortList;
    public int[] Collect_StortList;
    /// <summary>
    /// Working array shared by GetStortList and ListSort. Each GetStortList call replaces it, and
    /// ListSort reorders it in place.
    /// </summary>
    private compareitem[] comparelist;
    /// <summary>
    /// Each category keeps its own dictionary, so one GoodsID can appear in more than one of them.
    /// AllType_GetDictInfo then returns the first match, checking furniture, then cloth, then
    /// goods, then collect.
    /// </summary>
    public Dictionary<int, FurniItem> Furni_dictList = new Dictionary<int, FurniItem>();
    public Dictionary<int, ClothItem> Cloth_dictList = new Dictionary<int, ClothItem>();
    public Dictionary<int, GoodItem> Good_dictList = new Dictionary<int, GoodItem>();
    public Dictionary<int, CollectItem> Collect_dictList = new Dictionary<int, CollectItem>();



    private static GoodsManager _intstance = null;
    /// <summary>
    /// Creates the manager on first access. The getter does no locking, so the first access is
    /// expected to come from a single thread.
    /// </summary>
    public static GoodsManager instance
    {
        get
        {
            if (_intstance == null)
            {
                _intstance = new GoodsManager();
            }
            return _intstance;
        }
    }

    /// <summary>
    /// Static, so it covers every instance. It is set before the text is loaded, which means that
    /// if loading throws, every later call still returns without trying again.
    /// </summary>
    private static bool isload = false;
    /// <summary>
    /// Loads once per process. A second call returns at once, even when the file name is different.
    /// </summary>
    public void LoadFromXml(string xmlfile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string xmlstring = HelperTool.LoadTextAsset(xmlfile);

        LoadXmlString(xmlstring);
    }

    /// <summary>
    /// Parses the whole XML text and adds its items to the dictionaries. Calling it directly skips
    /// the isload guard. Because entries are added with Dictionary.Add, a GoodsID already present
    /// in the same category throws ArgumentException. Loading then stops partway, and the sorted
    /// arrays are left as they were.
    /// </summary>
    public void LoadXmlString(string contex)
    {
        // Collect a (GoodsID, SortOrder) pair for each item of each category, to be sorted once
        // all nodes have been read.
        ArrayList Furni_autoIndex = new ArrayList();
        ArrayList Cloth_autoIndex = new ArrayList();
        ArrayList Good_autoIndex = new ArrayList();
        ArrayList Collect_autoIndex = new ArrayList();

        Furni_autoIndex.Clear();
        Cloth_autoIndex.Clear();
        Good_autoIndex.Clear();
        Collect_autoIndex.Clear();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(contex);

        XmlNode xmlroot = xmlDoc.DocumentElement;

        // Only direct children of the root element named "Data" are read; other nodes are skipped.
        foreach (XmlNode xn in xmlroot.ChildNodes)
        {
            if (xn.Name == "Data")
            {
                // BagClass is required. A missing attribute gives a null node, and reading its
                // Value throws NullReferenceException.
                string type = ((XmlElement)xn).GetAttributeNode("BagClass").Value;


                // A fresh object of every category is created for each node. item is pointed at
                // the chosen one, so the shared fields below land in that object, and the second
                // switch then fills the same object through its typed variable.
                DataItem item = new DataItem();
                FurniItem Furni_item = new FurniItem();
                ClothItem Cloth_item = new ClothItem();
                GoodItem Good_item = new GoodItem();
                CollectItem Collect_item = new CollectItem();
                switch (type)
                {
                    case "furniture":
                    case "device":
                    case "build":
                    case "house":
                    case "decor"://小装饰品
                        item = Furni_item;
                        break;
                    case "body":
                    case "head":
                    case "neck":
                    case "eye":
                    case "foot":
                        item = Cloth_item;
                        break;
                    case "food":
                    case "medical":
                    case "clean":
                    case "toy":
                    case "other":
                    case "chest":
                        item = Good_item;
                        break;
                    case "collect":
                        item = Collect_item;
                        break;
                    // An empty BagClass skips the node without a message. An unknown value logs
                    // its GoodsID and skips the node.
                    case "":
                        continue;
                    default:
                        Debuger.LogError(((XmlElement)xn).GetAttributeNode("GoodsID").Value + "   不属于任何背包，请检查");
                        continue;
                }
                // GoodsID has no "0" prefix, so an empty value throws FormatException.
                item.GoodsID = Convert.ToInt32(((XmlElement)xn).GetAttributeNode("GoodsID").Value);
                item.GoodsName = ((XmlElement)xn).GetAttributeNode("GoodsName").Value;
                // Converted through a byte, so the value must be 0 to 255. An empty value throws
                // FormatException, and a value such as 300 throws OverflowException.
                item.GoodsClass = (EnumGoodsClass)Convert.ToByte(((XmlElement)xn).GetAttributeNode("GoodsClass").Value);
                item.ItemType = ((XmlElement)xn).GetAttributeNode("itemtype").Value;
                // Prefixing "0" turns an empty attribute into 0: "" becomes "0", which is 0, and
                // "15" becomes "015", which is 15. A negative value such as "-3" becomes "0-3" and
                // throws FormatException.
                item.SortOrder = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("SortOrder").Value);
                item.BagClass = type;
                item.Icon = ((XmlElement)xn).GetAttributeNode("Icon").Value;
                item.CumulateLimit = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("CumulateLimit").Value);
                item.CashPrice = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("CashPrice").Value);
                item.GoldPrice = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("GoldPrice").Value);
                item.GemPrice = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("GemPrice").Value);
                item.RepairPriceRate = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("RepairPriceRate").Value);
                item.SellPrice = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("SellPrice").Value);
                // Describe holds the localized item name, and GetItemName returns it.
                item.Describe = ((XmlElement)xn).GetAttributeNode(LocalizationManager.GetGoodsName()).Value;//去掉道具描述，增加道具名称。
                item.Data03 = ((XmlElement)xn).GetAttributeNode("Data03").Value;
                // NeedRoleLevel has no "0" prefix, so an empty value throws, unlike the other
                // numeric fields.
                item.NeedRoleLevel = Convert.ToByte(((XmlElement)xn).GetAttributeNode("NeedRoleLevel").Value);
                item.UnlockNeedCash = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("UnlockNeedCash").Value);

                switch (type)
                {
                    case "furniture":
                    case "device":
                    case "build":
                    case "house":
                    case "decor":
                        Furni_item.Data01 = ((XmlElement)xn).GetAttributeNode("Data01").Value;
                        Furni_item.Data02 = ((XmlElement)xn).GetAttributeNode("Data02").Value;
                        Furni_item.Data04 = ((XmlElement)xn).GetAttributeNode("Data04").Value;
                        Furni_item.Data05 = ((XmlElement)xn).GetAttributeNode("Data05").Value;
                        Furni_item.noPowerList = DataAnalysis.GetFurniInteractInfoForNoPower(Furni_item.Data05);
                        Furni_item.Data06 = ((XmlElement)xn).GetAttributeNode("Data06").Value;
                        Furni_item.powerList = DataAnalysis.GetFurniInteractInfoForPower(Furni_item.Data06);
                        Furni_item.Data07 = ((XmlElement)xn).GetAttributeNode("Data07").Value;
                        Furni_item.Data08 = ((XmlElement)xn).GetAttributeNode("Data08").Value;
                        Furni_item.Data09 = ((XmlElement)xn).GetAttributeNode("Data09").Value;
                        Furni_item.Data10 = ((XmlElement)xn).GetAttributeNode("Data10").Value;

                        //兼容之前无此项的情况
                        if (((XmlElement)xn).GetAttributeNode("Isbuy") == null)
                            Furni_item.CanBuy = true;
                        else
                            Furni_item.CanBuy = ((XmlElement)xn).GetAttributeNode("Isbuy").Value == "1";
                        // Only these two classes carry stacking data. For example, height "12"
                        // becomes "012", which gives 12, and any value above 255 throws
                        // OverflowException. For bepiled and pile, any nonzero number means true.
                        if (type == "furniture" || type == "device")
                        {
                            Furni_item.height = Convert.ToByte("0" + ((XmlElement)xn).GetAttributeNode("height").Value);
                            Furni_item.bepile = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("bepiled").Value) == 0 ? false : true;
                            Furni_item.pile = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("pile").Value) == 0 ? false : true;
                        }

                        Furni_item.CNdescribe = ((XmlElement)xn).GetAttributeNode(LocalizationManager.GetGoodsDescribe(false)).Value;

                        // Adds the item under its GoodsID and queues its SortOrder for sorting.
                        // Both steps happen only after every attribute above has been read, so a
                        // node that throws midway is never added.
                        Furni_dictList.Add(Furni_item.GoodsID, Furni_item);
                        Furni_autoIndex.Add(new compareitem(Furni_item.GoodsID, Furni_item.SortOrder));
                        break;
                    case "body":
                    case "head":
                    case "neck":
                    case "eye":
                    case "foot":
                        Cloth_item.Data01 = ((XmlElement)xn).GetAttributeNode("Data01").Value;
                        Cloth_item.Data02 = ((XmlElement)xn).GetAttributeNode("Data02").Value;
                        Cloth_item.Data04 = ((XmlElement)xn).GetAttributeNode("Data04").Value;
                        Cloth_item.Data05 = ((XmlElement)xn).GetAttributeNode("Data05").Value;
                        Cloth_item.Data07 = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("Data07").Value);
                        Cloth_item.Data08 = Convert.ToInt32("0" + ((XmlElement)xn).GetAttributeNode("Data08").Value);

                        Cloth_item.CNdescribe = ((XmlElement)xn).GetAttributeNode(LocalizationManager.GetGoodsDescribe(false)).Value;
                        Cloth_item.Data10 = ((XmlElement)xn).GetAttributeNode("Data10").Value;
                        Cloth_item.BONE = ((XmlElement)xn).GetAttributeNode("BONE").Value;
                        Cloth_item.CanBuy = ((XmlElement)xn).GetAttributeNode("Isbuy").Value == "1";

                        Cloth_dictList.Add(Cloth_item.GoodsID, Cloth_item);
                        Cloth_autoIndex.Add(new compareitem(Cloth_item.GoodsID, Cloth_item.SortOrder));
                        break;
                    case "food":
                    case "medical":
                    case "clean":
                    case "toy":
                    case "other":
                    case "chest":
                        Good_item.Data01 = ((XmlElement)xn).GetAttributeNode("Data01").Value;
                        Good_item.Data02 = ((XmlElement)xn).GetAttributeNode("Data02").Value;
                        Good_item.Data04 = ((XmlElement)xn).GetAttributeNode("Data04").Value;
                        Good_item.Data05 = ((XmlElement)xn).GetAttributeNode("Data05").Value;
                        Good_item.Data06 = ((XmlElement)xn).GetAttributeNode("Data06").Value;
                        Good_item.Data07 = ((XmlElement)xn).GetAttributeNode("Data07").Value;
                        Good_item.Data08 = ((XmlElement)xn).GetAttributeNode("Data08").Value;
                        Good_item.Data09 = ((XmlElement)xn).GetAttributeNode("Data09").Value;
                        Good_item.Data10 = ((XmlElement)xn).GetAttributeNode("Data10").Value;

                        Good_item.CNdescribe = ((XmlElement)xn).GetAttributeNode(LocalizationManager.GetGoodsDescribe(false)).Value;

                        // The check uses GoodsClass, not BagClass, so a "food" node whose
                        // GoodsClass is a toy class still gets Scene.
                        if (Good_item.GoodsClass == EnumGoodsClass.EGC_Toy || Good_item.GoodsClass == EnumGoodsClass.EGC_Others)
                            if (((XmlElement)xn).GetAttributeNode("scene") != null)
                                Good_item.Scene = ((XmlElement)xn).GetAttributeNode("scene").Value;

                        Good_dictList.Add(Good_item.GoodsID, Good_item);
                        Good_autoIndex.Add(new compareitem(Good_item.GoodsID, Good_item.SortOrder));
                        break;
                    case "collect":
                        Collect_item.TheWay = ((XmlElement)xn).GetAttributeNode(LocalizationManager.GetGoodsDescribe(true)).Value;
                        Collect_dictList.Add(Collect_item.GoodsID, Collect_item);
                        Collect_autoIndex.Add(new compareitem(Collect_item.GoodsID, Collect_item.SortOrder));
                        break;
                }
            }
        }

        // Runs only after all nodes are read, so each array includes every item that was added.
        Furni_StortList = GetStortList(Furni_autoIndex);
        Cloth_StortList = GetStortList(Cloth_autoIndex);
        Good_StortList = GetStortList(Good_autoIndex);
        Collect_StortList = GetStortList(Collect_autoIndex);
    }

    /// <summary>
    /// The list must hold compareitem entries; returns their good ids ordered by SortOrder
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public int[] GetStortList(ArrayList list)
    {
        // Copies the pairs into comparelist, sorts them by sortid, and then keeps only the ids.
        // For example, (101,3), (102,1), (103,3) becomes 102, 101, 103. Items with equal SortOrder
        // end up in whatever order the quicksort leaves them. An empty list calls ListSort(0,-1),
        // which returns at once, so the result is an empty array.
        comparelist = (compareitem[])list.ToArray(typeof(compareitem));
        ListSort(0, comparelist.Length - 1);

        // list.Count equals comparelist.Length here, since comparelist was copied from list.
        int[] res = new int[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            res[i] = comparelist[i].goodid;
        }
        return res;
    }

    public bool Furni_IsExistDictInfo(int dictID)
    {
        return Furni_dictList.ContainsKey(dictID);
    }

    public bool Cloth_IsExistDictInfo(int dictID)
    {
        return Cloth_dictList.ContainsKey(dictID);
    }

    public bool Good_IsExistDictInfo(int dictID)
    {
        return Good_dictList.ContainsKey(dictID);
    }

    public bool Collect_IsExistDictInfo(int dictID)
    {
        return Collect_dictList.ContainsKey(dictID);
    }

    /// <summary>
    /// Returns null for an id that is not in the furniture dictionary. The Cloth, Good and Collect
    /// versions below work the same way.
    /// </summary>
    public FurniItem Furni_GetDictInfo(int dictID)
    {
        if (Furni_IsExistDictInfo(dictID))
        {
            return Furni_dictList[dictID];
        }
        return null;
    }

    public ClothItem Cloth_GetDictInfo(int dictID)
    {
        if (Cloth_IsExistDictInfo(dictID))
        {
            return Cloth_dictList[dictID];
        }
        return null;
    }

    public GoodItem Good_GetDictInfo(int dictID)
    {
        if (Good_IsExistDictInfo(dictID))
        {
            return Good_dictList[dictID];
        }
        return null;
    }

    public CollectItem Collect_GetDictInfo(int dictID)
    {
        if (Collect_IsExistDictInfo(dictID))
        {
            return Collect_dictList[dictID];
        }
        return null;
    }

    /// <summary>
    /// Out-parameter form: returns false and sets dictInfo to null when the id is absent.
    /// </summary>
    public bool Furni_GetDictInfo(int dictID, out FurniItem dictInfo)
    {
        if (Furni_IsExistDictInfo(dictID))
        {
            dictInfo = Furni_dictList[dictID];
            return true;
        }
        dictInfo = null;
        return false;
    }

    public bool Cloth_GetDictInfo(int dictID, out ClothItem dictInfo)
    {
        if (Cloth_IsExistDictInfo(dictID))
        {
            dictInfo = Cloth_dictList[dictID];
            return true;
        }
        dictInfo = null;
        return false;
    }

    public bool Good_GetDictInfo(int dictID, out GoodItem dictInfo)
    {
        if (Good_IsExistDictInfo(dictID))
        {
            dictInfo = Good_dictList[dictID];
            return true;
        }
        dictInfo = null;

        return false;
    }

    public bool Collect_GetDictInfo(int dictID, out CollectItem dictInfo)
    {
        if (Collect_IsExistDictInfo(dictID))
        {
            dictInfo = Collect_dictList[dictID];
            return true;
        }
        dictInfo = null;
        return false;
    }



    /// <summary>
    /// 获取道具的信息
    /// </summary>
    public DataItem AllType_GetDictInfo(int dictID)
    {
        if (Furni_IsExistDictInfo(dictID))
        {
            return Furni_dictList[dictID];
        }
        if (Cloth_IsExistDictInfo(dictID))
        {
            return Cloth_dictList[dictID];
        }
        if (Good_IsExistDictInfo(dictID))
        {
            return Good_dictList[dictID];
        }
        if (Collect_IsExistDictInfo(dictID))
        {
            return Collect_dictList[dictID];
        }

        return null;
    }

    /// <summary>
    /// Returns the localized name kept in Describe, or an empty string for an unknown id.
    /// </summary>
    public String GetItemName(int dictid)
    {
        DataItem dict = AllType_GetDictInfo(dictid);

        if (dict != null)
        {
            return dict.Describe;
        }
        return string.Empty;
    }

    /// <summary>
    /// 家具交互信息是否存在
    /// </summary>
    /// <param name="furni_id">家具id</param>
    /// <param name="usepower">交互所需的电量，若0为无需电量。该参数有效仅当函数返回值为true时</param>
    /// <param name="interact_id">交互id</param>
    /// <returns></returns>
    public bool ExistFurniInteract(int furni_id, byte interact_id,out byte usepower)
    {
        // usepower must be assigned on every path. It stays 0 for unknown furniture, for no-power
        // matches and when nothing matches.
        usepower = 0;
        FurniItem furni_info = Furni_GetDictInfo(furni_id);
        if (furni_info == null)
        {
            return false;
        }

        // ArrayList.Contains compares using Equals on the boxed byte, so a match needs noPowerList
        // to hold byte values equal to interact_id.
        if (furni_info.noPowerList.Contains(interact_id))
        {
            return true;
        }
        else
        {
            // Returns the power cost of the first powered entry whose interact_id matches.
            foreach (FURNI_INTERACT_INSTRUCT_INFO info in furni_info.powerList)
            {
                if (info.interact_id == interact_id)
                {
                    usepower = info.usepowervalue;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 道具顺序表
    /// </summary>
    private struct compareitem
    {
        public int goodid;
        public int sortid;
        public compareitem(int gd, int sd)
        {
            goodid = gd;
            sortid = sd;
        }
    }


    /// <summary>
    /// Sorts comparelist[x..y] in place by ascending sortid, using quicksort. The first element is
    /// the pivot, and its slot becomes a hole that the scans fill. For example, for sortids 3,1,3
    /// the pivot is 3. j steps left past the 3 and stops at the 1, which fills slot 0. i then moves
    /// right to meet j at slot 1, and the pivot is placed there, giving 1,3,3.
    /// </summary>
    private void ListSort(int x, int y)
    {
        if (x >= y) return;
        int i = x, j = y;
        compareitem temp = comparelist[x];
        // j moves left past items whose sortid is at least the pivot's, and its element fills the
        // hole at i. Then i moves right past items whose sortid is at most the pivot's, and its
        // element fills the hole at j. The loop stops when i and j meet.
        while (i < j)
        {
            while (i < j && comparelist[j].sortid >= temp.sortid) j--;
            comparelist[i] = comparelist[j];
            while (i < j && comparelist[i].sortid <= temp.sortid) i++;
            comparelist[j] = comparelist[i];
        }
        // The meeting point is the pivot's final position, so only the two ranges on either side
        // of it still need sorting.
        comparelist[i] = temp;
        ListSort(x, i - 1);
        ListSort(i + 1, y);
    }
}
