/*
 * Shows a short-lived note box under a given parent at ViaPosi, and destroys it after DismissSec
 * seconds or when it is clicked.
 */
using UnityEngine;
using System.Collections;

public class AutoHangCube : MonoBehaviour 
{
    public static AutoHangCube NewCube()
    {
        return HelperTool.NewGameObject("New Prefab/public/AutoHangCube").GetComponent<AutoHangCube>();
    }

    public bool IsClear;
    public SpriteText Note;
    public Vector3 ViaPosi;
    public float DismissSec = 0f; 
    public void ShowCube(Transform parent, string note)
    {
        // The coroutine is started and stopped by name, because Unity's StopCoroutine with a
        // string only stops coroutines started with that string; calling ShowCube again restarts
        // the timer.
        StopCoroutine("AutoHideBar");
        transform.parent = parent;
        transform.localPosition = ViaPosi;

        if (Note != null)
        {
            Note.Text = note;
        }

        StartCoroutine("AutoHideBar");
    }
    private IEnumerator AutoHideBar()
    {
        yield return new WaitForSeconds(DismissSec);

        Clear();
    }
    /// <summary>
    /// stop dissmiss 
    /// </summary>
    public virtual void Clear()
    {
        StopCoroutine("AutoHideBar");
        Destroy(gameObject);
        // Destroy takes effect at the end of the frame, so this flag is still set.
        IsClear = true;
    }
    /// <summary>
    /// player click btn
    /// </summary>
    /// <param name="btn"></param>
    public virtual void OnClick(UIButton btn)
    {
        Clear();
    }
}
