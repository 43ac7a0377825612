/*
 * A singleton MonoBehaviour, found in the scene, that collects debug text, shows it on an
 * on-screen button and runs pocket tools after a delay. AddDebugLog and ShowCellInfo both write
 * the static ShowDeBug string, which OnGUI draws on every GUI pass. InvokeLater hands a tool to a
 * coroutine that calls UseTool five seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Doraemen : MonoBehaviour
{
    #region magic pocket

    static Doraemen sInstance = null; // this is for save times , when you call magic pocket ;
    public static Doraemen instance
    {
        get // get this instance 
        {
            // The lookup by object name repeats on every access until it finds a match; while no
            // object named "Doraemen" exists, each call searches again and returns null.
            if (sInstance == null) //if there is no instance ,then find it in the scene ;
            {
                GameObject dorao = GameObject.Find("Doraemen");
                if (dorao != null)
                {
                    sInstance = dorao.GetComponent<Doraemen>();
                }
            }
            return sInstance;
        }
        set { sInstance = value; }
    }
    public static bool IsOndestroy = false;
    private AntiStaticHelper helper = new AntiStaticHelper();
    private Dictionary<string, int> res_dict = new Dictionary<string, int>();

    void Start()
    {
    }
    public GameObject TestObj;
    public GameObject Posi; 
    public int count = 0;


    #region ShowDebugInfo;
    private Object[] res_objs;

    private static string ShowDeBug;
    void OnGUI()
    {
        if (GUI.Button(new Rect(400, 0, 200, 400), ShowDeBug))
        {
            string logout = DogsGameDefines.AccountInfoShowText;
        }
    }
    #region shoudebug function
    /// <summary>
    /// add Debug info  
    /// </summary>
    /// <param name="log"></param>
    public static void AddDebugLog(string log)
    {
        // Text accumulates without limit; the first call starts from a null field, which string
        // concatenation treats as empty.
        ShowDeBug += "\n" + log;
		Debuger.LogWarning(log);
    }
    public static void ShowDebug(string str)
    {
		Debuger.LogWarning(str);
    }
    /// <summary>
    /// the cell info for DA map tool 
    /// </summary>
    /// <param name="cells"></param>
    public void ShowCellInfo(int[,] cells)
    {
        string logcells = string.Empty;
        for (long i = 0; i < cells.GetLongLength(0); ++i)
        {
            for (long j = 0; j < cells.GetLongLength(1); ++j)
            {
                // A 2x2 grid of 1,2 / 3,4 becomes " 1 2\n 3 4\n", and this replaces the log rather
                // than extending it.
                logcells += " " + cells[i, j];
            }
            logcells += "\n";
        }
        ShowDeBug = logcells;
    }
    #endregion
    #region oldInvoke;
    public bool InvokeLater(BaseMagicPocketTool tool)
    {
        StartCoroutine(InvokeAfterAwhile(tool));
        // The result is read right away, before the coroutine has run UseTool, so it reflects the
        // tool's state at scheduling time.
        return tool.IsCanUse();
    }
    private void SaveDebugLog(string log)
    {
        PlayerPrefs.SetString("DebugLog", log);
    }
    private void ClearDebugLog()
    {
        ShowDeBug = " ";
        SaveDebugLog(ShowDeBug);
    }
    private System.Collections.IEnumerator InvokeAfterAwhile(BaseMagicPocketTool tool)
    {
        yield return new WaitForSeconds(5f);

        tool.UseTool();
    }
    #endregion
    #endregion
    #endregion
}
