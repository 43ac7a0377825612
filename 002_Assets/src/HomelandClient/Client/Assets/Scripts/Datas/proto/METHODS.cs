/*
 * Static helpers that turn protocol records, lists and enumerations into a sequence of primitive
 * writes on an InStream, and rebuild them from matching reads on an OutStream. Each _Write method
 * emits its fields in a fixed order, and its _Read twin consumes them in exactly that order. The
 * two must change together, or every later value in the message is misread. Lists carry an
 * unsigned 16-bit count followed by their items, and lists of records reuse the single-record
 * helpers. Enumerations travel as explicit integer codes, and each reader throws on a code it does
 * not recognise.
 */
using System;

using protocol;
using VirtualWorld;

namespace protocol
{
    public partial class METHODS
    {
        // PtAdInfo
        public static void PtAdInfo_Write(InStream ins, PtAdInfo v)
        {
            // Writes the nine string fields first, then the two integers, then the three string
            // lists. PtAdInfo_Read expects exactly this sequence. Reordering, inserting or
            // removing a field here without doing the same there shifts every value that follows
            // it in the stream.
            ins.WriteString(v.adid);
            ins.WriteString(v.adname);
            ins.WriteString(v.ad_copy);
            ins.WriteString(v.incentive_action);
            ins.WriteString(v.detail_incentive_action);
            ins.WriteString(v.logo_url);
            ins.WriteString(v.app_store_url);
            ins.WriteString(v.click_url);
            ins.WriteString(v.price);
            // point and pkg_size go out through WriteInt, while price above is sent as a string.
            // The reader must use ReadInt at exactly these two positions and ReadString for price.
            ins.WriteInt(v.point);
            ins.WriteInt(v.pkg_size);
            
            // Each targeting list is written with its own count prefix. An empty list still puts a
            // count of zero on the wire, and the reader rebuilds it as an empty list. These fields
            // must not be null, because PtStringList_Write reads their Count before writing
            // anything.
            METHODS.PtStringList_Write(ins, v.device_targeting);
            METHODS.PtStringList_Write(ins, v.network_targeting);
            METHODS.PtStringList_Write(ins, v.matching_requirements);
        }
        
        /// <summary>
        /// Fills a new PtAdInfo field by field, in the same order PtAdInfo_Write used: nine
        /// strings, two integers, three string lists.
        /// </summary>
        public static void PtAdInfo_Read(OutStream os, out PtAdInfo v)
        {
            // The object is created before any read, because the nested list reads below store
            // straight into its fields through out arguments and need an instance to write into.
            v = new PtAdInfo();
            
            v.adid = os.ReadString();
            v.adname = os.ReadString();
            v.ad_copy = os.ReadString();
            v.incentive_action = os.ReadString();
            v.detail_incentive_action = os.ReadString();
            v.logo_url = os.ReadString();
            v.app_store_url = os.ReadString();
            v.click_url = os.ReadString();
            v.price = os.ReadString();
            // The two integers are read only after all nine strings, mirroring the writer. For
            // example, if 100 then 2048 follow the price string in the stream, the result has
            // point = 100 and pkg_size = 2048.
            v.point = os.ReadInt();
            v.pkg_size = os.ReadInt();
            
            // Passing the fields directly as out arguments lets PtStringList_Read allocate each
            // list and store it in place. The lists are read in the order device, network, then
            // matching requirements.
            METHODS.PtStringList_Read(os, out v.device_targeting);
            METHODS.PtStringList_Read(os, out v.network_targeting);
            METHODS.PtStringList_Read(os, out v.matching_requirements);
        }
        
        // PtAdList
        public static void PtAdList_Write(InStream ins, PtAdList v)
        {
            // The list length is cast to ushort, so a list must hold at most 65535 ads for the
            // prefix to describe it. An empty list writes only the count 0 and nothing else.
            ins.WriteUShort((ushort)v.Count);
            foreach (PtAdInfo p in v)
            {
                // Each ad is written in full by PtAdInfo_Write, so the stream holds the count
                // followed by the records back to back, with no separators. The reader finds the
                // start of the next record only by consuming the whole layout of the previous one.
                METHODS.PtAdInfo_Write(ins, p);
            }
        }
        
        /// <summary>
        /// Reads the count first, then that many PtAdInfo records, appending them in stream order
        /// so the rebuilt list keeps the sender's order.
        /// </summary>
        public static void PtAdList_Read(OutStream os, out PtAdList v)
        {
            v = new PtAdList();
            // For a stream count of 3, the loop calls PtAdInfo_Read three times, for i = 0, 1 and
            // 2. A count of 0 skips the loop and yields an empty list. Because i and count share
            // the ushort type, even a count of 65535 ends the loop normally.
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                // Each record is read into a local and then appended, since the list has no slot
                // for it until Add is called.
                PtAdInfo p;
                METHODS.PtAdInfo_Read(os, out p);
                v.Add(p);
            }
        }
        
        // PtKeyValueInfo
        public static void PtKeyValueInfo_Write(InStream ins, PtKeyValueInfo v)
        {
            // Key precedes Value. Both are strings, so swapping these two writes would not fail at
            // run time. It would silently exchange the two values on the reading side.
            ins.WriteString(v.Key);
            ins.WriteString(v.Value);
        }
        
        /// <summary>
        /// Reads the two strings into a new PtKeyValueInfo in writer order: Key first, then Value.
        /// </summary>
        public static void PtKeyValueInfo_Read(OutStream os, out PtKeyValueInfo v)
        {
            v = new PtKeyValueInfo();
            
            v.Key = os.ReadString();
            v.Value = os.ReadString();
        }
        
        // PtIntKeyValueInfo
        public static void PtIntKeyValueInfo_Write(InStream ins, PtIntKeyValueInfo v)
        {
            // Same two-field layout as PtKeyValueInfo, but both values are integers. The matching
            // reader must use ReadInt for both rather than the string helper.
            ins.WriteInt(v.Key);
            ins.WriteInt(v.Value);
        }
        
        public static void PtIntKeyValueInfo_Read(OutStream os, out PtIntKeyValueInfo v)
        {
            v = new PtIntKeyValueInfo();
            
            // Key, then Value, exactly as written. A pair written as 7 then 250 comes back with
            // Key = 7 and Value = 250.
            v.Key = os.ReadInt();
            v.Value = os.ReadInt();
        }
        
        // PtThreeElementInfo
        public static void PtThreeElementInfo_Write(InStream ins, PtThreeElementInfo v)
        {
            // The three strings are written in numbered order, Element1 first. The reader assigns
            // them purely by position, so that order is the only thing that tells them apart.
            ins.WriteString(v.Element1);
            ins.WriteString(v.Element2);
            ins.WriteString(v.Element3);
        }
        
        /// <summary>
        /// Rebuilds the triple by reading three strings in the same numbered order the writer used.
        /// </summary>
        public static void PtThreeElementInfo_Read(OutStream os, out PtThreeElementInfo v)
        {
            v = new PtThreeElementInfo();
            
            v.Element1 = os.ReadString();
            v.Element2 = os.ReadString();
            v.Element3 = os.ReadString();
        }
        
        // PtByteList
        public static void PtByteList_Write(InStream ins, PtByteList v)
        {
            // Bytes get the same ushort count prefix as the other lists, followed by one WriteByte
            // per element. At most 65535 bytes can be described by the prefix.
            ins.WriteUShort((ushort)v.Count);
            foreach (byte p in v)
            {
                ins.WriteByte(p);
            }
        }
        
        /// <summary>
        /// Reads the count, then one byte per element. The result is always a new list, even when
        /// the count is 0.
        /// </summary>
        public static void PtByteList_Read(OutStream os, out PtByteList v)
        {
            v = new PtByteList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                byte p = os.ReadByte();
                v.Add(p);
            }
        }
        
        // PtIntList
        public static void PtIntList_Write(InStream ins, PtIntList v)
        {
            // Writes the ushort count, then each element through WriteInt in list order. The list
            // must not be null and must hold no more than 65535 items.
            ins.WriteUShort((ushort)v.Count);
            foreach (int p in v)
            {
                ins.WriteInt(p);
            }
        }
        
        /// <summary>
        /// Reads count integers in order. For a stream holding the count 2 followed by 10 and 20,
        /// the rebuilt list is [10, 20].
        /// </summary>
        public static void PtIntList_Read(OutStream os, out PtIntList v)
        {
            v = new PtIntList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                int p = os.ReadInt();
                v.Add(p);
            }
        }
        
        // PtStringList
        public static void PtStringList_Write(InStream ins, PtStringList v)
        {
            // String lists use the same count-then-items layout. PtAdInfo relies on this for its
            // three targeting fields.
            ins.WriteUShort((ushort)v.Count);
            foreach (string p in v)
            {
                ins.WriteString(p);
            }
        }
        
        /// <summary>
        /// Returns a new list of count strings, each consumed by one ReadString in the order the
        /// writer emitted them.
        /// </summary>
        public static void PtStringList_Read(OutStream os, out PtStringList v)
        {
            v = new PtStringList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                string p = os.ReadString();
                v.Add(p);
            }
        }
        
        // PtKeyValueList
        public static void PtKeyValueList_Write(InStream ins, PtKeyValueList v)
        {
            // Each pair is delegated to PtKeyValueInfo_Write. A list of n pairs therefore becomes
            // the count n followed by 2n strings, alternating key and value.
            ins.WriteUShort((ushort)v.Count);
            foreach (PtKeyValueInfo p in v)
            {
                METHODS.PtKeyValueInfo_Write(ins, p);
            }
        }
        
        /// <summary>
        /// Mirrors PtKeyValueList_Write: reads the count, then calls PtKeyValueInfo_Read once per
        /// item, appending in order.
        /// </summary>
        public static void PtKeyValueList_Read(OutStream os, out PtKeyValueList v)
        {
            v = new PtKeyValueList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                PtKeyValueInfo p;
                METHODS.PtKeyValueInfo_Read(os, out p);
                v.Add(p);
            }
        }
        
        // PtIntKeyValueList
        public static void PtIntKeyValueList_Write(InStream ins, PtIntKeyValueList v)
        {
            // Writes the count, then each entry's Key and Value integers. A list holding the pairs
            // (1,5) and (2,9) is written as 2, 1, 5, 2, 9.
            ins.WriteUShort((ushort)v.Count);
            foreach (PtIntKeyValueInfo p in v)
            {
                METHODS.PtIntKeyValueInfo_Write(ins, p);
            }
        }
        
        /// <summary>
        /// Reads the count, then that many integer pairs, preserving their order in the new list.
        /// </summary>
        public static void PtIntKeyValueList_Read(OutStream os, out PtIntKeyValueList v)
        {
            v = new PtIntKeyValueList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                PtIntKeyValueInfo p;
                METHODS.PtIntKeyValueInfo_Read(os, out p);
                v.Add(p);
            }
        }
        
        // PtThreeElementList
        public static void PtThreeElementList_Write(InStream ins, PtThreeElementList v)
        {
            // For n triples, the stream holds the count n followed by 3n strings, grouped per item
            // as Element1, Element2, Element3.
            ins.WriteUShort((ushort)v.Count);
            foreach (PtThreeElementInfo p in v)
            {
                METHODS.PtThreeElementInfo_Write(ins, p);
            }
        }
        
        /// <summary>
        /// Reads the count, then rebuilds each triple with PtThreeElementInfo_Read and appends it.
        /// </summary>
        public static void PtThreeElementList_Read(OutStream os, out PtThreeElementList v)
        {
            v = new PtThreeElementList();
            ushort count = os.ReadUShort();
            for (ushort i = 0; i < count; i++)
            {
                PtThreeElementInfo p;
                METHODS.PtThreeElementInfo_Read(os, out p);
                v.Add(p);
            }
        }        
        
        // 货币类型
        public static void EnumMoneyType_Write(InStream ins, EnumMoneyType v)
        {
            // Maps each member to a fixed integer code sent with WriteInt. The reader matches on
            // these codes, not on the C# enum's underlying values, so both switches must keep the
            // same member-to-code pairs.
            switch (v)
            {                    
            // Unknown is written as 0, the code every Unknown member in this class uses.
            case EnumMoneyType.EMT_Unknown:
                ins.WriteInt(0);
                break;
            case EnumMoneyType.EMT_Cash:
                ins.WriteInt(1);
                break;
            case EnumMoneyType.EMT_Gold:
                ins.WriteInt(2);
                break;
            case EnumMoneyType.EMT_Gem:
                ins.WriteInt(3);
                break;
            }
        }
        
        /// <summary>
        /// Reads one integer and returns the member with that code. Codes 0 to 3 are accepted;
        /// anything else, such as 4 or -1, throws.
        /// </summary>
        public static void EnumMoneyType_Read(OutStream os, out EnumMoneyType v)
        {
            // The integer is consumed before the switch, so when a code is rejected the stream has
            // already moved past it.
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumMoneyType.EMT_Unknown;
                break;
            case 1:
                v = EnumMoneyType.EMT_Cash;
                break;
            case 2:
                v = EnumMoneyType.EMT_Gold;
                break;
            case 3:
                v = EnumMoneyType.EMT_Gem;
                break;
            default:
                // Every path that returns assigns v, and this throw ends the remaining path. That
                // satisfies C#'s rule that an out parameter be definitely assigned before the
                // method returns.
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 用户货品 入/出 藏宝库方式
        public static void EnumUserGoodsInOutMode_Write(InStream ins, EnumUserGoodsInOutMode v)
        {
            // Codes fall into two runs, 0 to 17 and 61 to 74, plus a lone 101. There are gaps at
            // 66, 70 to 72 and 75 to 100. A new member needs a code that the reader below also
            // maps.
            switch (v)
            {                    
            case EnumUserGoodsInOutMode.EUGIOM_Unknown:
                ins.WriteInt(0);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_MallBuy:
                ins.WriteInt(1);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_TradeGet:
                ins.WriteInt(2);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_SysPresent:
                ins.WriteInt(3);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_PlayerPresent:
                ins.WriteInt(4);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_TaskGet:
                ins.WriteInt(5);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_DropDown:
                ins.WriteInt(6);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_EquipDown:
                ins.WriteInt(7);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_RoomUnset:
                ins.WriteInt(8);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_ChestOpen:
                ins.WriteInt(9);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_SysBack:
                ins.WriteInt(10);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_ActiveCard:
                ins.WriteInt(11);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_EventGet:
                ins.WriteInt(12);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_ExchangeIn:
                ins.WriteInt(13);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv:
                ins.WriteInt(14);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_LuckyDraw:
                ins.WriteInt(15);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_Activity:
                ins.WriteInt(16);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_SignIn:
                ins.WriteInt(17);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_GoodsUse:
                // GoodsUse starts the second run at 61 instead of continuing from 18.
                ins.WriteInt(61);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_TradeOut:
                ins.WriteInt(62);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_GoodsBack:
                ins.WriteInt(63);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_PresentPlayer:
                ins.WriteInt(64);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_TaskOut:
                ins.WriteInt(65);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_EquipUp:
                ins.WriteInt(67);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_RoomSet:
                ins.WriteInt(68);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_SysAdjust:
                ins.WriteInt(69);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_ExchangeOut:
                ins.WriteInt(73);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_MailAttachSend:
                ins.WriteInt(74);
                break;
            case EnumUserGoodsInOutMode.EUGIOM_Renew:
                // Renew uses 101, well outside both runs.
                ins.WriteInt(101);
                break;
            }
        }
        
        /// <summary>
        /// Accepts exactly the 29 codes the writer emits. A code in a gap, such as 18 or 66, throws
        /// just like an out-of-range value.
        /// </summary>
        public static void EnumUserGoodsInOutMode_Read(OutStream os, out EnumUserGoodsInOutMode v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumUserGoodsInOutMode.EUGIOM_Unknown;
                break;
            case 1:
                v = EnumUserGoodsInOutMode.EUGIOM_MallBuy;
                break;
            case 2:
                v = EnumUserGoodsInOutMode.EUGIOM_TradeGet;
                break;
            case 3:
                v = EnumUserGoodsInOutMode.EUGIOM_SysPresent;
                break;
            case 4:
                v = EnumUserGoodsInOutMode.EUGIOM_PlayerPresent;
                break;
            case 5:
                v = EnumUserGoodsInOutMode.EUGIOM_TaskGet;
                break;
            case 6:
                v = EnumUserGoodsInOutMode.EUGIOM_DropDown;
                break;
            case 7:
                v = EnumUserGoodsInOutMode.EUGIOM_EquipDown;
                break;
            case 8:
                v = EnumUserGoodsInOutMode.EUGIOM_RoomUnset;
                break;
            case 9:
                v = EnumUserGoodsInOutMode.EUGIOM_ChestOpen;
                break;
            case 10:
                v = EnumUserGoodsInOutMode.EUGIOM_SysBack;
                break;
            case 11:
                v = EnumUserGoodsInOutMode.EUGIOM_ActiveCard;
                break;
            case 12:
                v = EnumUserGoodsInOutMode.EUGIOM_EventGet;
                break;
            case 13:
                v = EnumUserGoodsInOutMode.EUGIOM_ExchangeIn;
                break;
            case 14:
                v = EnumUserGoodsInOutMode.EUGIOM_MailAttachRecv;
                break;
            case 15:
                v = EnumUserGoodsInOutMode.EUGIOM_LuckyDraw;
                break;
            case 16:
                v = EnumUserGoodsInOutMode.EUGIOM_Activity;
                break;
            case 17:
                v = EnumUserGoodsInOutMode.EUGIOM_SignIn;
                break;
            case 61:
                v = EnumUserGoodsInOutMode.EUGIOM_GoodsUse;
                break;
            case 62:
                v = EnumUserGoodsInOutMode.EUGIOM_TradeOut;
                break;
            case 63:
                v = EnumUserGoodsInOutMode.EUGIOM_GoodsBack;
                break;
            case 64:
                v = EnumUserGoodsInOutMode.EUGIOM_PresentPlayer;
                break;
            case 65:
                v = EnumUserGoodsInOutMode.EUGIOM_TaskOut;
                break;
            // 67 follows 65 directly. Code 66 maps to no member and falls to the default branch.
            case 67:
                v = EnumUserGoodsInOutMode.EUGIOM_EquipUp;
                break;
            case 68:
                v = EnumUserGoodsInOutMode.EUGIOM_RoomSet;
                break;
            case 69:
                v = EnumUserGoodsInOutMode.EUGIOM_SysAdjust;
                break;
            case 73:
                v = EnumUserGoodsInOutMode.EUGIOM_ExchangeOut;
                break;
            case 74:
                v = EnumUserGoodsInOutMode.EUGIOM_MailAttachSend;
                break;
            case 101:
                v = EnumUserGoodsInOutMode.EUGIOM_Renew;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 物品的类别
        public static void EnumGoodsClass_Write(InStream ins, EnumGoodsClass v)
        {
            // Codes are spread out: 1 to 12, then 21, then 31 to 35, then 41, 51, 59 and 60, then
            // 91, 93, 98 and 99. The numeric value, not the position in this switch, is what the
            // reader relies on.
            switch (v)
            {                    
            case EnumGoodsClass.EGC_Unknown:
                ins.WriteInt(0);
                break;
            case EnumGoodsClass.EGC_DogRestore:
                ins.WriteInt(1);
                break;
            case EnumGoodsClass.EGC_DogUpgrade:
                ins.WriteInt(2);
                break;
            case EnumGoodsClass.EGC_DogBuffer:
                ins.WriteInt(3);
                break;
            case EnumGoodsClass.EGC_DogCare:
                ins.WriteInt(4);
                break;
            case EnumGoodsClass.EGC_DogTraningFood:
                ins.WriteInt(5);
                break;
            case EnumGoodsClass.EGC_DogMedic:
                ins.WriteInt(6);
                break;
            case EnumGoodsClass.EGC_RoomBonus:
                ins.WriteInt(7);
                break;
            case EnumGoodsClass.EGC_RoleUpgrade:
                ins.WriteInt(8);
                break;
            case EnumGoodsClass.EGC_RoleBuffer:
                ins.WriteInt(9);
                break;
            case EnumGoodsClass.EGC_DogQualityUpgrade:
                ins.WriteInt(10);
                break;
            case EnumGoodsClass.EGC_Toy:
                ins.WriteInt(11);
                break;
            case EnumGoodsClass.EGC_Vehicle:
                ins.WriteInt(12);
                break;
            case EnumGoodsClass.EGC_Apparel:
                ins.WriteInt(21);
                break;
            case EnumGoodsClass.EGC_Furniture:
                ins.WriteInt(31);
                break;
            case EnumGoodsClass.EGC_Wallpaper:
                ins.WriteInt(32);
                break;
            case EnumGoodsClass.EGC_Carpet:
                ins.WriteInt(33);
                break;
            case EnumGoodsClass.EGC_Floor:
                ins.WriteInt(34);
                break;
            case EnumGoodsClass.EGC_House:
                ins.WriteInt(35);
                break;
            case EnumGoodsClass.EGC_Camera:
                ins.WriteInt(41);
                break;
            case EnumGoodsClass.EGC_Collect:
                ins.WriteInt(51);
                break;
            case EnumGoodsClass.EGC_GatherTool:
                ins.WriteInt(59);
                break;
            case EnumGoodsClass.EGC_MemberCard:
                ins.WriteInt(60);
                break;
            case EnumGoodsClass.EGC_Chest:
                ins.WriteInt(91);
                break;
            case EnumGoodsClass.EGC_DogChest:
                ins.WriteInt(93);
                break;
            case EnumGoodsClass.EGC_GoodsSet:
                ins.WriteInt(98);
                break;
            case EnumGoodsClass.EGC_Others:
                ins.WriteInt(99);
                break;
            }
        }
        
        /// <summary>
        /// Accepts the same 27 codes the writer emits. For example, 92 or 13 lies in a gap and
        /// throws, while 93 yields EGC_DogChest.
        /// </summary>
        public static void EnumGoodsClass_Read(OutStream os, out EnumGoodsClass v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumGoodsClass.EGC_Unknown;
                break;
            case 1:
                v = EnumGoodsClass.EGC_DogRestore;
                break;
            case 2:
                v = EnumGoodsClass.EGC_DogUpgrade;
                break;
            case 3:
                v = EnumGoodsClass.EGC_DogBuffer;
                break;
            case 4:
                v = EnumGoodsClass.EGC_DogCare;
                break;
            case 5:
                v = EnumGoodsClass.EGC_DogTraningFood;
                break;
            case 6:
                v = EnumGoodsClass.EGC_DogMedic;
                break;
            case 7:
                v = EnumGoodsClass.EGC_RoomBonus;
                break;
            case 8:
                v = EnumGoodsClass.EGC_RoleUpgrade;
                break;
            case 9:
                v = EnumGoodsClass.EGC_RoleBuffer;
                break;
            case 10:
                v = EnumGoodsClass.EGC_DogQualityUpgrade;
                break;
            case 11:
                v = EnumGoodsClass.EGC_Toy;
                break;
            case 12:
                v = EnumGoodsClass.EGC_Vehicle;
                break;
            case 21:
                v = EnumGoodsClass.EGC_Apparel;
                break;
            case 31:
                v = EnumGoodsClass.EGC_Furniture;
                break;
            case 32:
                v = EnumGoodsClass.EGC_Wallpaper;
                break;
            case 33:
                v = EnumGoodsClass.EGC_Carpet;
                break;
            case 34:
                v = EnumGoodsClass.EGC_Floor;
                break;
            case 35:
                v = EnumGoodsClass.EGC_House;
                break;
            case 41:
                v = EnumGoodsClass.EGC_Camera;
                break;
            case 51:
                v = EnumGoodsClass.EGC_Collect;
                break;
            case 59:
                v = EnumGoodsClass.EGC_GatherTool;
                break;
            case 60:
                v = EnumGoodsClass.EGC_MemberCard;
                break;
            case 91:
                v = EnumGoodsClass.EGC_Chest;
                break;
            case 93:
                v = EnumGoodsClass.EGC_DogChest;
                break;
            case 98:
                v = EnumGoodsClass.EGC_GoodsSet;
                break;
            case 99:
                v = EnumGoodsClass.EGC_Others;
                break;
            default:
                // Reached for any code not listed above. The exception leaves no fallback member,
                // so the caller sees a failure rather than a guessed class.
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 家具的类型
        public static void EnumFurnitureType_Write(InStream ins, EnumFurnitureType v)
        {
            // Five consecutive codes, 0 to 4, in the order the cases appear.
            switch (v)
            {                    
            case EnumFurnitureType.EFT_Unknown:
                ins.WriteInt(0);
                break;
            case EnumFurnitureType.EFT_Table:
                ins.WriteInt(1);
                break;
            case EnumFurnitureType.EFT_Furnish:
                ins.WriteInt(2);
                break;
            case EnumFurnitureType.EFT_DogHouse:
                ins.WriteInt(3);
                break;
            case EnumFurnitureType.EFT_PotPlant:
                ins.WriteInt(4);
                break;
            }
        }
        
        /// <summary>
        /// Accepts only 0 to 4. For example, 3 yields EFT_DogHouse, and 5 or any negative value
        /// throws.
        /// </summary>
        public static void EnumFurnitureType_Read(OutStream os, out EnumFurnitureType v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumFurnitureType.EFT_Unknown;
                break;
            case 1:
                v = EnumFurnitureType.EFT_Table;
                break;
            case 2:
                v = EnumFurnitureType.EFT_Furnish;
                break;
            case 3:
                v = EnumFurnitureType.EFT_DogHouse;
                break;
            case 4:
                v = EnumFurnitureType.EFT_PotPlant;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 装备部位
        public static void EnumEquipPart_Write(InStream ins, EnumEquipPart v)
        {
            // The parts are coded 1 to 6, with 0 for Unknown. The codes are contiguous, so the
            // reader accepts exactly 0 to 6.
            switch (v)
            {                    
            case EnumEquipPart.EEP_Unknown:
                ins.WriteInt(0);
                break;
            case EnumEquipPart.EEP_Head:
                ins.WriteInt(1);
                break;
            case EnumEquipPart.EEP_Eye:
                ins.WriteInt(2);
                break;
            case EnumEquipPart.EEP_Neck:
                ins.WriteInt(3);
                break;
            case EnumEquipPart.EEP_Body:
                ins.WriteInt(4);
                break;
            case EnumEquipPart.EEP_Tail:
                ins.WriteInt(5);
                break;
            case EnumEquipPart.EEP_Foot:
                ins.WriteInt(6);
                break;
            }
        }
        
        /// <summary>
        /// Reads one integer. For example, 5 gives EEP_Tail and 7 throws.
        /// </summary>
        public static void EnumEquipPart_Read(OutStream os, out EnumEquipPart v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumEquipPart.EEP_Unknown;
                break;
            case 1:
                v = EnumEquipPart.EEP_Head;
                break;
            case 2:
                v = EnumEquipPart.EEP_Eye;
                break;
            case 3:
                v = EnumEquipPart.EEP_Neck;
                break;
            case 4:
                v = EnumEquipPart.EEP_Body;
                break;
            case 5:
                v = EnumEquipPart.EEP_Tail;
                break;
            case 6:
                v = EnumEquipPart.EEP_Foot;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 宠物的属性类型
        public static void EnumDogProp_Write(InStream ins, EnumDogProp v)
        {
            // Codes are sparse: 1, 2, 5 and 8, then 11 to 16, 21 to 24 and 31 to 34. Adjacent
            // members need not have adjacent codes, so a code cannot be found by counting cases.
            switch (v)
            {                    
            case EnumDogProp.EDP_Unknown:
                ins.WriteInt(0);
                break;
            case EnumDogProp.EDP_DogLevel:
                ins.WriteInt(1);
                break;
            case EnumDogProp.EDP_DogExp:
                ins.WriteInt(2);
                break;
            case EnumDogProp.EDP_Maturity:
                ins.WriteInt(5);
                break;
            case EnumDogProp.EDP_DogQuality:
                ins.WriteInt(8);
                break;
            case EnumDogProp.EDP_Health:
                ins.WriteInt(11);
                break;
            case EnumDogProp.EDP_Comfort:
                ins.WriteInt(12);
                break;
            case EnumDogProp.EDP_Bones:
                ins.WriteInt(13);
                break;
            case EnumDogProp.EDP_FetationHealth:
                ins.WriteInt(14);
                break;
            case EnumDogProp.EDP_Obedience:
                ins.WriteInt(15);
                break;
            case EnumDogProp.EDP_RobFatigue:
                ins.WriteInt(16);
                break;
            case EnumDogProp.EDP_Food:
                ins.WriteInt(21);
                break;
            case EnumDogProp.EDP_Water:
                ins.WriteInt(22);
                break;
            case EnumDogProp.EDP_Clean:
                ins.WriteInt(23);
                break;
            case EnumDogProp.EDP_Intimacy:
                ins.WriteInt(24);
                break;
            case EnumDogProp.EDP_Speed:
                ins.WriteInt(31);
                break;
            case EnumDogProp.EDP_Stamina:
                ins.WriteInt(32);
                break;
            case EnumDogProp.EDP_Agile:
                ins.WriteInt(33);
                break;
            case EnumDogProp.EDP_Charm:
                ins.WriteInt(34);
                break;
            }
        }
        
        /// <summary>
        /// Accepts the 19 codes written above. Values inside the ranges, such as 3, 4, 6, 7 or 17,
        /// are unassigned and throw.
        /// </summary>
        public static void EnumDogProp_Read(OutStream os, out EnumDogProp v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumDogProp.EDP_Unknown;
                break;
            case 1:
                v = EnumDogProp.EDP_DogLevel;
                break;
            case 2:
                v = EnumDogProp.EDP_DogExp;
                break;
            case 5:
                v = EnumDogProp.EDP_Maturity;
                break;
            case 8:
                v = EnumDogProp.EDP_DogQuality;
                break;
            case 11:
                v = EnumDogProp.EDP_Health;
                break;
            case 12:
                v = EnumDogProp.EDP_Comfort;
                break;
            case 13:
                v = EnumDogProp.EDP_Bones;
                break;
            case 14:
                v = EnumDogProp.EDP_FetationHealth;
                break;
            case 15:
                v = EnumDogProp.EDP_Obedience;
                break;
            case 16:
                v = EnumDogProp.EDP_RobFatigue;
                break;
            case 21:
                v = EnumDogProp.EDP_Food;
                break;
            case 22:
                v = EnumDogProp.EDP_Water;
                break;
            case 23:
                v = EnumDogProp.EDP_Clean;
                break;
            case 24:
                v = EnumDogProp.EDP_Intimacy;
                break;
            case 31:
                v = EnumDogProp.EDP_Speed;
                break;
            case 32:
                v = EnumDogProp.EDP_Stamina;
                break;
            case 33:
                v = EnumDogProp.EDP_Agile;
                break;
            case 34:
                v = EnumDogProp.EDP_Charm;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 角色的属性类型
        public static void EnumRoleProp_Write(InStream ins, EnumRoleProp v)
        {
            // Only four codes are used: 0, 1, 2 and 5. Codes 3 and 4 are left unassigned.
            switch (v)
            {                    
            case EnumRoleProp.ERP_Unknown:
                ins.WriteInt(0);
                break;
            case EnumRoleProp.ERP_RoleLevel:
                ins.WriteInt(1);
                break;
            case EnumRoleProp.ERP_RoleExp:
                ins.WriteInt(2);
                break;
            case EnumRoleProp.ERP_GainFatigue:
                ins.WriteInt(5);
                break;
            }
        }
        
        /// <summary>
        /// Reading 3 or 4 throws even though they lie between valid codes. For example, 5 yields
        /// ERP_GainFatigue.
        /// </summary>
        public static void EnumRoleProp_Read(OutStream os, out EnumRoleProp v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumRoleProp.ERP_Unknown;
                break;
            case 1:
                v = EnumRoleProp.ERP_RoleLevel;
                break;
            case 2:
                v = EnumRoleProp.ERP_RoleExp;
                break;
            case 5:
                v = EnumRoleProp.ERP_GainFatigue;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 宠物身材类型
        public static void EnumPhysiqueType_Write(InStream ins, EnumPhysiqueType v)
        {
            // Members are coded 0 to 4 contiguously, in the order the cases appear.
            switch (v)
            {                    
            case EnumPhysiqueType.EPT_Unknown:
                ins.WriteInt(0);
                break;
            case EnumPhysiqueType.EPT_Small:
                ins.WriteInt(1);
                break;
            case EnumPhysiqueType.EPT_Middle:
                ins.WriteInt(2);
                break;
            case EnumPhysiqueType.EPT_Big:
                ins.WriteInt(3);
                break;
            case EnumPhysiqueType.EPT_Huge:
                ins.WriteInt(4);
                break;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 4. For example, 2 yields EPT_Middle and 5 throws.
        /// </summary>
        public static void EnumPhysiqueType_Read(OutStream os, out EnumPhysiqueType v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumPhysiqueType.EPT_Unknown;
                break;
            case 1:
                v = EnumPhysiqueType.EPT_Small;
                break;
            case 2:
                v = EnumPhysiqueType.EPT_Middle;
                break;
            case 3:
                v = EnumPhysiqueType.EPT_Big;
                break;
            case 4:
                v = EnumPhysiqueType.EPT_Huge;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 宠物健康度类型
        public static void EnumHealthType_Write(InStream ins, EnumHealthType v)
        {
            // Codes 1 to 5 run from Dying to Vigorous, so comparing codes follows the order of
            // these cases. Unknown stays at 0.
            switch (v)
            {                    
            case EnumHealthType.EHT_Unknown:
                ins.WriteInt(0);
                break;
            case EnumHealthType.EHT_Dying:
                ins.WriteInt(1);
                break;
            case EnumHealthType.EHT_Bad:
                ins.WriteInt(2);
                break;
            case EnumHealthType.EHT_Normal:
                ins.WriteInt(3);
                break;
            case EnumHealthType.EHT_Good:
                ins.WriteInt(4);
                break;
            case EnumHealthType.EHT_Vigorous:
                ins.WriteInt(5);
                break;
            }
        }
        
        /// <summary>
        /// Anything outside 0 to 5 throws. For example, 3 yields EHT_Normal.
        /// </summary>
        public static void EnumHealthType_Read(OutStream os, out EnumHealthType v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumHealthType.EHT_Unknown;
                break;
            case 1:
                v = EnumHealthType.EHT_Dying;
                break;
            case 2:
                v = EnumHealthType.EHT_Bad;
                break;
            case 3:
                v = EnumHealthType.EHT_Normal;
                break;
            case 4:
                v = EnumHealthType.EHT_Good;
                break;
            case 5:
                v = EnumHealthType.EHT_Vigorous;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 增加的状态类型
        public static void EnumAddBuffType_Write(InStream ins, EnumAddBuffType v)
        {
            // Contiguous codes 0 to 4, in the order the cases appear.
            switch (v)
            {                    
            case EnumAddBuffType.EABT_Unknown:
                ins.WriteInt(0);
                break;
            case EnumAddBuffType.EABT_AutoFeed:
                ins.WriteInt(1);
                break;
            case EnumAddBuffType.EABT_AutoTakeMoney:
                ins.WriteInt(2);
                break;
            case EnumAddBuffType.EABT_AutoCaptureSmallAnimal:
                ins.WriteInt(3);
                break;
            case EnumAddBuffType.EABT_HideRob:
                ins.WriteInt(4);
                break;
            }
        }
        
        /// <summary>
        /// Reads 0 to 4. For example, 4 yields EABT_HideRob and 5 throws.
        /// </summary>
        public static void EnumAddBuffType_Read(OutStream os, out EnumAddBuffType v)
        {
            int e = os.ReadInt();
            switch (e)
            {
            case 0:
                v = EnumAddBuffType.EABT_Unknown;
                break;
            case 1:
                v = EnumAddBuffType.EABT_AutoFeed;
                break;
            case 2:
                v = EnumAddBuffType.EABT_AutoTakeMoney;
                break;
            case 3:
                v = EnumAddBuffType.EABT_AutoCaptureSmallAnimal;
                break;
            case 4:
                v = EnumAddBuffType.EABT_HideRob;
                break;
            default:
                throw new Exception("unknown enumeration member!");
            }
        }        
        
        // 角色入园时的活动类型
        public static void EnumRoleActState_Write(InStream ins, EnumRoleActState v)
        {
            // Unlike the other enumerations here, code 0 is a named state, ERAS_InHome, rather
            // than an Unknown member. The listed states take 0 to 3, and ERAS_OutDoor jumps to 99.
            switch (v)
            {                    
            case EnumRoleActState.ERAS_InHome:
                ins.WriteInt(0);
                break;
            case EnumRoleActState.ERAS_WalkDog:
                ins.WriteInt(1);
                break;
            case EnumRoleActState.ERAS_Visit:
                ins.WriteInt(2);
                break;
            case EnumRoleActState.ERAS_InPark:
                ins.WriteInt(3);
                break;
            case EnumRoleActState.ERAS_OutDoor:
                // OutDoor is written as 99, so codes 4 to 98 are never produced by this writer.
                ins.WriteInt(99);
                break;
            }
        }        
        
    }
}
