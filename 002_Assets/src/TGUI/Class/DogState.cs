/// <summary>
/// 狗的状态
/// </summary>
public enum DogState
{
    FightOnScene = 0,   //在场景中
}
