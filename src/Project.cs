using System;
using System.Collections.Generic;
using System.IO;

namespace ZenviNo
{
    public class Project
    {
        public static Project Instance = new Project();
        public Engine curEngine = new Engine();
    }

    public class Engine
    {
        public List<AcqDevice> g_AcqDeviceList = new List<AcqDevice>();
        public List<Cthread> m_CthreadList = new List<Cthread>();
    }

    public class Solution
    {
        /// <summary>
        /// 主窗口运行流程时为true
        /// </summary>
        public static bool starfrom = false;
    }

    public static class Log
    {
        /// <summary>
        /// 把错误和时间追加到程序旁的Error.log
        /// </summary>
        public static void SaveError(Exception e)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e + Environment.NewLine);
        }
    }
}
