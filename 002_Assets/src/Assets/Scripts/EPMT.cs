/// <summary>
/// 消息的类型 (购买记录)
/// </summary>
public enum EPMT
{
    MT_Create_PetMarket = 1,    //宠物市场-购买
    MT_Nest_BuyDog = 2,         //狗窝-购买
    MT_Vip_Buy = 3,             //VIP购买
    MT_Shop_Home = 4,           //家具商城-购买
    MT_Shop_Set = 5,            //服装商城-购买
    MT_ShowRoom_CleanDog = 6,   //展厅-清洗狗
}
