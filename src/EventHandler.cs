/*
 * Relays video-ad results through static delegates: code that handles an ad calls an Event method,
 * which invokes the success or failure subscriber only when one is assigned.
 */
using UnityEngine;

public class EventHandler
{
    public static System.Action OnVideoAdWatchedSuccess;
    public static System.Action<string> OnVideoAdWatchedFailed;

    public static void OnVideoAdWatchedSuccessEvent()
    {
        if (OnVideoAdWatchedSuccess != null)
        {
            OnVideoAdWatchedSuccess();
        }
    }

    public static void OnVideoAdWatchedFailedEvent(string msg)
    {
        if (OnVideoAdWatchedFailed != null)
        {
            OnVideoAdWatchedFailed(msg);
        }
    }
}
