// Stand-in for EZ GUI: UIManager, the scene's one input manager. There is no touch here, so no pointer ever hits
// the UI; it keeps blockInput and the focused control (a text field is told when it gets or loses the focus).
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public bool blockInput;

	static UIManager s_instance;
	IUIObject focusObj;

	// The scene's UIManager, made when the scene has none.
	public static UIManager instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = FindObjectOfType(typeof(UIManager)) as UIManager;
				if (s_instance == null)
					s_instance = new GameObject("UIManager").AddComponent<UIManager>();
			}
			return s_instance;
		}
	}

	public bool DidAnyPointerHitUI()
	{
		return false;
	}

	public IUIObject FocusObject
	{
		get { return focusObj; }
		set
		{
			if (focusObj == value)
				return;
			IUIObject old = focusObj;
			focusObj = value;
			UITextField oldField = old as UITextField;
			if (oldField != null)
				oldField.LostFocus();
			UITextField newField = value as UITextField;
			if (newField != null)
				newField.GotFocus();
		}
	}
}
