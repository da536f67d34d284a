using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Holds a static coroutine helper; a caller must start it on its own MonoBehaviour.
/// </summary>
public class DelayToInvoke : MonoBehaviour
{
    /// <summary>
    /// 协程方法
    /// </summary>
    /// <param name="action">方法</param>
    /// <param name="delaySeconds">延时</param>
    /// <returns></returns>
    public static IEnumerator DelayToInvokeDo(Action action, float delaySeconds)
    {
        // The action runs once after the delay and never runs if the owner stops or is disabled
        // first.
        yield return new WaitForSeconds(delaySeconds);
        action();
    }
}
