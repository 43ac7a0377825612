/// <summary>
/// 狗的性格 (和byte比较, 用在switch里)
/// </summary>
public static class EnumDogCharacter
{
	public const byte EDC_CharacterA = 1;
	public const byte EDC_CharacterB = 2;
	public const byte EDC_CharacterC = 3;
	public const byte EDC_CharacterD = 4;
}
