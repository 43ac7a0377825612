/// <summary>
/// A shelf list pairing UIClanRankItem rows with MyClanInfo data, adding nothing.
/// </summary>
public class UIClanFindList : BaseMyShelfList<UIClanRankItem,MyClanInfo>
{
}
