/*
 * Appends every error, exception and assert message that Unity logs to a text file for the current
 * day. Init subscribes Handler to Application.logMessageReceived and creates the folder, and
 * Uninit unsubscribes it.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

class ExceptionHandler
{
    public void Init()
    {
        Application.logMessageReceived += Handler;
        if (!System.IO.Directory.Exists(LogDir))
        {
            System.IO.Directory.CreateDirectory(LogDir);
        }
    }

    public void Uninit()
    {
        Application.logMessageReceived -= Handler;
    }

    String LogDir = LuaFramework.AppConst.PersistentDataPath + "/MyDebug/ErrorLog";

    public void Handler(string logString, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
        {
            // The file name uses only the date, so one day's messages share a file and a new file
            // starts after midnight.
            string fileName = LogDir + "/" + DateTime.Now.ToString("yyyy_MM_dd") + ".log";
            // If the folder was deleted after Init, messages are dropped and the folder is not
            // recreated.
            if(System.IO.Directory.Exists(LogDir))
            {
                System.IO.File.AppendAllText(fileName,   "[time]:" + DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss") + "\r\n");
                System.IO.File.AppendAllText(fileName,   "[type]:" + type.ToString() + "\r\n");
                System.IO.File.AppendAllText(fileName,   "[exception message]:" + logString +"\r\n");
                System.IO.File.AppendAllText(fileName,   "[stack trace]:" + stackTrace + "\r\n");
            }   
        }
    }

}
