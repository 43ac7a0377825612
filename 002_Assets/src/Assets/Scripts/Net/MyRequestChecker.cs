/*
 * Runs one request coroutine at a time through the static CurRChecker. AddOneRequest builds the
 * enumerator and runs it to its first wait. OnAnswer stores the reply and resumes it. After each
 * round, GoOn either ends the request and starts a queued follow-up, or shows the timed waiting
 * indicator. Step turns the enumerator's state into an end flag, End disposes it and releases
 * CurRChecker, and ClearReq abandons the current request from outside.
 */
using System.Collections.Generic;

/// <summary>
/// 请求检查: 把一次请求和服务器的回复配对
/// CheckDelegate 里发出请求后 yield return false 等待回复 (OnAnswer), 回复后从 IsSucess / ReData / Num_1 读取结果;
/// 回复后运行到的第一个 yield return false 是停顿 (处理完回复, 再发下一个请求), 继续运行到下一个 yield return false 再等回复;
/// yield return true 或结束表示这个请求结束. 同一时间只处理一个请求, 正在处理时新的请求不接受;
/// 但处理回复时 (请求的代码运行中) 发出的一个请求, 等当前请求结束后再发出.
/// 等待超时由 MyExceptionManager.TimeLimitedRequestWait 计时, 超时后调用 ClearReq.
/// </summary>
public class MyRequestChecker
{
    /// <summary>
    /// Set while a request is in progress; AddOneRequest rejects new requests while it is set.
    /// </summary>
    public static MyRequestChecker CurRChecker = null;

    public bool IsSucess = false;
    public object ReData = null;
    public int Num_1 = 0;

    private IEnumerator<bool> checkor;
    private bool stepping = false;
    /// <summary>
    /// Holds at most one follow-up request. It is recorded only while the coroutine is running, and
    /// GoOn starts it after the current request ends.
    /// </summary>
    private CheckDelegate next = null;

    public static void AddOneRequest(CheckDelegate checkdele)
    {
        // A call made from inside the running coroutine, while stepping is true, is queued instead
        // of rejected; a second such call falls through to the warning below.
        if (CurRChecker != null && CurRChecker.stepping && CurRChecker.next == null)
        {
            CurRChecker.next = checkdele;
            return;
        }
        if (CurRChecker != null)
        {
            Debuger.LogWarning("MyRequestChecker.AddOneRequest : the last request is still waiting");
            return;
        }
        MyRequestChecker checker = new MyRequestChecker();
        CurRChecker = checker;
        checker.checkor = checkdele(checker).GetEnumerator();
        checker.GoOn(false);
    }

    public static void OnAnswer(bool issucess, object redata)
    {
        MyRequestChecker checker = CurRChecker;
        if (checker == null)
        {
            return;
        }
        checker.IsSucess = issucess;
        checker.ReData = redata;
        ShowWaiting(false);
        checker.GoOn(true);
    }

    public static void ClearReq()
    {
        if (CurRChecker != null)
        {
            CurRChecker.checkor.Dispose();
            CurRChecker = null;
        }
        ShowWaiting(false);
    }

    //回复后先处理回复, 停顿的 false 之后再等下一个回复
    private void GoOn(bool afteranswer)
    {
        stepping = true;
        // After an answer, the first Step runs the reply handling up to the pausing false, and the
        // second Step runs on to the next wait. If the first Step already ended the request, the
        // second is skipped.
        bool end = Step();
        if (!end && afteranswer)
        {
            end = Step();
        }
        stepping = false;
        if (end)
        {
            // End clears CurRChecker before the queued request starts, so AddOneRequest creates a
            // fresh checker for it.
            End();
            if (next != null)
            {
                AddOneRequest(next);
            }
        }
        else
        {
            ShowWaiting(true);
        }
    }

    //运行到下一个 yield, 返回请求是否结束
    private bool Step()
    {
        try
        {
            // An exhausted enumerator or a yielded true both end the request; a yielded false
            // keeps it waiting.
            return !checkor.MoveNext() || checkor.Current;
        }
        catch
        {
            // An exception thrown by the coroutine still releases CurRChecker before it is
            // rethrown, so later requests are not locked out.
            End();
            throw;
        }
    }

    private void End()
    {
        checkor.Dispose();
        if (CurRChecker == this)
        {
            CurRChecker = null;
        }
    }

    private static void ShowWaiting(bool op)
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.TimeLimitedRequestWait(op);
        }
    }
}
