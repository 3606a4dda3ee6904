/*
 * Serializable containers: one pairs string context lines with an exception, and the other
 * collects such entries in a list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ExceptionLog
{
    public string[] infos;
    public Exception e;

    public ExceptionLog(string[] infos, Exception e)
    {
        this.infos = infos;
        this.e = e;
    }

}

[System.Serializable]
public class ExceptionLogs
{

    public List<ExceptionLog> infos = new List<ExceptionLog>();
}
