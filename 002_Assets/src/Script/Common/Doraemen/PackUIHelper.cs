/*
 * Thin subclasses of UI library controls that add nothing except the mText and mValue properties,
 * which read and write the base Text and Value.
 */
using UnityEngine;

public class MPackMonoBehaviour : MonoBehaviour
{

}

public class MyPackSprite : SimpleSprite
{

}

public class MyPackSpriteText : SpriteText
{
    public string mText
    {
        get { return Text; }
        set { Text = value; }
    }
}

public class MyPackUIButton : UIButton
{

}

public class MyPackUIPanel : UIPanel
{

}

public class MyPackUIProcessBar : UIProgressBar
{
    /// <summary>
    /// Passes straight through to Value, with no clamping or conversion of its own.
    /// </summary>
    public float mValue
    {
        get { return Value; }
        set { Value=value; }
    }
}

public class MyPackUIStateToggleBtn : UIStateToggleBtn
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


}
