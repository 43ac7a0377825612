/// <summary>
/// Singleton entry point whose OpDogsDetail hands content selection to BaseUIContent.SelectOne.
/// </summary>
public class UIDogsControl : Singleton<UIDogsControl>
{
	public UIDogsControl()
	{
	}

	public void OpDogsDetail()
	{
		BaseUIContent.SelectOne(string.Empty);
	}

	public void ViewMate()
	{
	}

	public void ViewAction()
	{
	}
}
