// Stand-in for the in-game log console (Consolation.TestConsole): it prints the logs it is given
// while visible, and the bug report's screenshot and upload are written to files of the data folder.
using System;
using System.IO;
using UnityEngine;

namespace Consolation
{
    public class TestConsole : MonoBehaviour
    {
        static TestConsole instance;
        public bool visible { get; set; }

        public static TestConsole Instance
        {
            get
            {
                if (instance == null) instance = Singleton<TestConsole>.Instance;
                return instance;
            }
        }

        public void AddLog(string message, string stackTrace, LogType type)
        {
            if (visible) Console.WriteLine("[console " + type + "] " + message);
        }

        public void TakeBugReportScreenShot()
        {
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "bugreport-screenshot.txt"), "screenshot taken at " + DateTime.Now.ToString("s"));
        }

        public void UploadLogMsg(string a, string b)
        {
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "bugreport-upload.txt"), a + "\n" + b + "\n");
        }
    }
}
