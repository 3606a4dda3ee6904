/*
 * Tags each log message with a [CORNUCOPIA] prefix and the calling file, line and member, which
 * caller-info attributes fill in at each call site; stack traces are off by default.
 */
using System.Runtime.CompilerServices;
using UnityEngine;


public static class Cornucopia
{
    public static void Log(LogType logType, string message, LogOption logOption = LogOption.NoStacktrace,
        [CallerMemberName] string method = "None", [CallerFilePath] string path = "None",
        [CallerLineNumber] int line = default(int))
    {
        Debug.LogFormat(logType, logOption, null, "[CORNUCOPIA] [{0}:{1}->{2}] - {3}", path, line, method, message);
    }
}

internal class CornucopiaClient : MonoBehaviour
{
}
