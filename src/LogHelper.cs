/*
 * Copies every Unity log message, with its type and stack trace, into a timestamped text file
 * under persistentDataPath/Log/<year>/. The callback is registered in Awake and OnEnable and
 * removed in OnDisable. The writer opens lazily in append mode, so re-enabling continues the same
 * file.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.IO;
using System;

public class LogHelper : MonoBehaviour
{
    private string msg;

    private string strPath = string.Empty;
    private StreamWriter FileWriter;

    void Awake()
    {
        DateTime now = DateTime.Now;
        strPath = Application.persistentDataPath + "/Log";
        if (!Directory.Exists(strPath))
        {
            Directory.CreateDirectory(strPath);
        }
        strPath += "/" + now.ToString("yyyy");
        if (!Directory.Exists(strPath))
        {
            Directory.CreateDirectory(strPath);
        }
        strPath += "/" + now.ToString("yyyy-MM-dd-HH-mm-ss") + ".txt";
        if (GameUtil.IsShowLog) GameUtil.LogError("LogHelper strPath: " + strPath);


        // Every Unity log message from here on, while enabled, is written by OnLog.
        Application.RegisterLogCallback(OnLog);
    }

    void OnEnable()
    {
        Application.RegisterLogCallback(OnLog);
    }

    private void OnLog(string message, string stacktrace, LogType type)
    {
        AddLog(type + ":  " + message + "\nstack: " + stacktrace);
    }

    public void AddLog(string message)
    {
        try
        {
            if (FileWriter == null)
            {
                // Opened only on the first message. Because of append mode, a reopen after
                // OnDisable adds to the file rather than replacing it.
                FileWriter = new StreamWriter(strPath, true);
            }
            // The writer keeps its default buffering, so lines may reach the disk only when it
            // flushes or is closed in OnDisable.
            FileWriter.WriteLine('[' + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + message);
        }
        catch (Exception e)
        {
            // Failures to open or write are swallowed and only reported when IsShowLog is set.
            if (GameUtil.IsShowLog) GameUtil.LogError("LogHelper: " + e.Message);
        }
    }

    void OnDisable()
    {
        Application.RegisterLogCallback(null);
        if (FileWriter != null)
        {
            FileWriter.Close();
            FileWriter = null;
        }
    }
}
