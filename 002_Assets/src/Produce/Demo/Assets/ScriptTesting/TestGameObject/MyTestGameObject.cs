/*
 * Test behaviour that clones a named scene object into a horizontal row, and holds two coroutines
 * that wait a fixed time and then set or clear the text of each item in TestList.
 */
using UnityEngine;
using System.Collections;

public class MyTestGameObject : MonoBehaviour {

    public UIScrollList TestList;

    public string Path="New Prefab/Goods/Good_BG1Test";
    // Use this for initialization
    void Start() {
    

	}
    /// <summary>
    /// Each clone is copied from the scene object found by the name Good_BG1Test, not from Path,
    /// and goes under UILogin.instance's parent. pos is a struct copy, so stepping x by 10 leaves
    /// the caller's vector unchanged; num 3 from x 0 puts the clones at 0, 10 and 20.
    /// </summary>
    void CreatGameObject(int num,Vector3 pos)
    {
        for (int i = 0; i < num; i++)
        {
            GameObject t_GO = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Good_BG1Test"));
            if (t_GO==null)
            {
            }
            if (UILogin.instance == null)
            {
            }
            t_GO.transform.parent = UILogin.instance.transform.parent;
            t_GO.transform.localPosition = pos;
            pos.x += 10;
        }
    }



    IEnumerator TestChangeText()
    {
        yield return new WaitForSeconds(7f);
        for (int i = 0; i < TestList.Count; i++)
        {
          
            IUIListObject t_obj = TestList.GetItem(i);
            t_obj.Text = DogsGameDefines.NON_FRIEND_NOTE;
         
        }
    }
    IEnumerator TestChangeText_1()
    {
        yield return new WaitForSeconds(10f);
        for (int i = 0; i < TestList.Count; i++)
        {

            IUIListObject t_obj = TestList.GetItem(i);
            t_obj.Text = string.Empty ;

        }
    }
}
