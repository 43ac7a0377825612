/// <summary>
/// Dogs action shelf list. 
/// </summary>
public class DogsActionShelfList :BaseMyShelfList<UIDogsActionItem, DogsActionInfo>
{
}
