/*
 * Static logging front-end. Every Log, LogError and LogWarning overload has an empty body, so
 * those calls print nothing; only LogException writes, as a Unity error holding the message and
 * the exception text.
 */
using UnityEngine;

public static class DebugUtility
{
    public static void Log(string msg)
    {
    }
    
    
    public static void Log(string msg,GameObject obj)
    {
    }


    public static void LogError(string msg)
    {
    }
    
    public static void LogError(string msg , GameObject obj)
    {
    }

    public static void LogWarning(string msg)
    {
    }
    public static void LogWarning(string msg ,GameObject obj)
    {
    }

    public static void LogException(string msg ,System.Exception e)
    {
        Debug.LogError($"[Catch Error] {msg} : {e}");
    }

}
