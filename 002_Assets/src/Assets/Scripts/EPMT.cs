/// <summary>
/// 消息的类型 (购买记录): DataAnalysis.GetMessageText_Consume 的 type, 值是调用者传的数
/// (Type=3 宠物屋-洗宠物, Type=4 宠物市场-购买, Type=5 花花公狗-购买VIP, 见那里的注释)
/// </summary>
public enum EPMT
{
    MT_Nest_BuyDog = 1,         //狗窝-购买
    MT_Shop_Home = 2,           //家具商城-购买
    MT_ShowRoom_CleanDog = 3,   //展厅-清洗狗
    MT_Create_PetMarket = 4,    //宠物市场-购买
    MT_Vip_Buy = 5,             //VIP购买
    MT_Shop_Set = 6,            //服装商城-购买
}
