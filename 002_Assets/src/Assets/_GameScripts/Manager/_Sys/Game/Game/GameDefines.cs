/// <summary>
/// 游戏玩法的常量: 掉落类型, 行走, 街道上的人
/// </summary>
public class GameDefines
{
	//掉落的类型 (也是掉落物体的名字)
	public const string drop_coin_normal = "drop_coin_normal";			//普通钱
	/// <summary>
	/// Because each drop type string is also the dropped object's name, changing a value changes
	/// which objects match it.
	/// </summary>
	public const string drop_coin_attribute = "drop_coin_attribute";	//属性钱
	public const string drop_exp_normal = "drop_exp_normal";			//经验
	public const string drop_collect_furni = "drop_collect_furni";		//收集的家具
	public const string drop_maturity_furni = "drop_maturity_furni";	//家具的成熟度

	//行走
	public const float walkSpeed = 0.05f;
	/// <summary>
	/// runSpeed is 2.4 times walkSpeed (0.12 / 0.05).
	/// </summary>
	public const float runSpeed = 0.12f;
	public const float runToWalkBlend = 0.3f;
	public const float distanceToWalk = 1.5f;
	public const float distanceToEndMove = 0.3f;

	//街道上的人
	public const float STREET_HUMAN_SPEED = 2.0f;
	public const float STREE_HUMAN_DISTANCE = 30.0f;

	//点击的时间
	public const float clickTime = 0.3f;

	//资源路径
	public const string PATH_BALLOON_OBJECT = "01_Particles/Object/Balloon";
	/// <summary>
	/// Resource folder roots; PATH_BALLOON_OBJECT lies under the particlePath folder.
	/// </summary>
	public const string audioPath = "01_Sound";
	public const string particlePath = "01_Particles";
}
