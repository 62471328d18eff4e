using System;
using System.Collections;
using UnityEngine;

//==============================================
// comment : 코루틴 매니저 (Single.Coroutine)
//           씬이 바뀌어도 살아있는 오브젝트에서 코루틴과 지연 호출을 돌린다.
//==============================================
public class CKCoroutineManager : CKSingleton<CKCoroutineManager>
{
    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
        StopAllCoroutines();
    }

    /// <summary>다음 Update 에서 호출</summary>
    public Coroutine NextUpdate(Action pAction)
    {
        return StartCoroutine(NextUpdateCo(pAction));
    }

    /// <summary>이번 프레임이 끝날 때 호출</summary>
    public Coroutine NextFrame(Action pAction)
    {
        return StartCoroutine(NextFrameCo(pAction));
    }

    /// <summary>다음 FixedUpdate 에서 호출</summary>
    public Coroutine NextFixed(Action pAction)
    {
        return StartCoroutine(NextFixedCo(pAction));
    }

    /// <summary>fSeconds 초 뒤에 호출 (게임 시간)</summary>
    public Coroutine WaitTime(Action pAction, float fSeconds)
    {
        return StartCoroutine(WaitTimeCo(pAction, fSeconds));
    }

    /// <summary>비동기 작업이 끝나면 호출</summary>
    public Coroutine Async(Action<bool> pAction, AsyncOperation pOperation)
    {
        return StartCoroutine(AsyncCo(pAction, pOperation));
    }

    private IEnumerator NextUpdateCo(Action pAction)
    {
        yield return null;
        Call(pAction);
    }

    private IEnumerator NextFrameCo(Action pAction)
    {
        yield return new WaitForEndOfFrame();
        Call(pAction);
    }

    private IEnumerator NextFixedCo(Action pAction)
    {
        yield return new WaitForFixedUpdate();
        Call(pAction);
    }

    private IEnumerator WaitTimeCo(Action pAction, float fSeconds)
    {
        yield return new WaitForSeconds(fSeconds);
        Call(pAction);
    }

    private IEnumerator AsyncCo(Action<bool> pAction, AsyncOperation pOperation)
    {
        if (null != pOperation)
        {
            while (false == pOperation.isDone)
            {
                yield return null;
            }
        }

        if (null != pAction)
            pAction(null != pOperation && pOperation.isDone);
    }

    private static void Call(Action pAction)
    {
        if (null != pAction)
            pAction();
    }
}
