/*
 * Calls a method on an object by name through reflection, either at once or after a delay through
 * pocket tools. TimeMechine stores a target, a method name and arguments, and keeps one static
 * name shared by all instances that decides IsCanUse. Doraemen.InvokeLater schedules UseTool and
 * reads IsCanUse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class MagicPocketHelper
{
    #region debug , to protect the error of bp  about input func is not as the func to invoked
    public static void InvokeMethod(object CurObject, string Method, object[] Params)
    {
        Type[] types = new Type[Params.Length];
        for (int i = 0; i < types.Length; i++)
        {
            types[i] = Params[i].GetType();
        }

        // The method is looked up by name and by the runtime types of the arguments; if no method
        // matches, nothing is called, and any exception thrown by the invoked method is caught and
        // dropped.
        MethodInfo minfo = CurObject.GetType().GetMethod(Method, types); //0:method name ;1:type array args (Type[ ]);

        if (minfo != null)
        {
            try
            {
                minfo.Invoke(CurObject, Params);
            }
            catch (Exception)
            {

            }
            
        }
    }
    #endregion
}

public class TimeMechine : BaseMagicPocketTool // use for time invoked bug , if the func invoed time is more than set , block this func , and disable the magicpocket func ;
{
    private string Method;
    private object CurObject;
    private object[] Params;
    public TimeMechine(object CurObject, string Method, object[] Params)
    {
        this.CurObject = CurObject;
        this.Method = Method;
        this.Params = Params;
        // Constructing two tools in a row for the same method name clears the shared name, so the
        // second tool reports IsCanUse false; a different name, or a UseTool call in between,
        // starts the sequence again.
        if (cur != Method)
        {
            cur = Method;
        }
        else
        {
            cur = string.Empty;
        }
    }
    private static string cur = string.Empty;
    public override void UseTool()
    {
        MagicPocketHelper.InvokeMethod(CurObject, Method, Params);
        cur = string.Empty;
        base.UseTool();
    }
    public override bool IsCanUse() // use for the out time ;
    {
        return !cur.Equals(string.Empty);
    }
}

public class BaseMagicPocketTool
{
    public virtual void UseTool()
    {

    }
    public virtual bool IsCanUse()
    {
        return true;
    }
}

public class TTTTTTTTTTTTttesr : MonoBehaviour
{
    public static IEnumerable Power()
    {
        // Yields 1, then 0, then 0.
        int counter = 0;
        int result = 1;
        yield return result;
        yield return counter;
        yield return counter;
    }

    void OnDestroy()
    {
    }

    void OnEnable()
    {
		Debuger.Log("eeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
    }
    void OnDisable()
    {
		Debuger.Log("dddddddddddddddddddddddddddddddd");
    }
}
