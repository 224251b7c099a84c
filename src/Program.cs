using System;
using System.Windows.Forms;

namespace ZenviNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InitEngine();
            Application.Run(UI_Main.Instance);
        }

        /// <summary>
        /// 建立引擎：一台相机，一个流程，流程中一个采集图像工具
        /// </summary>
        internal static void InitEngine()
        {
            Project.Instance.curEngine = new Engine();
            Project.Instance.curEngine.g_AcqDeviceList.Add(new AcqDevice { m_DeviceID = "相机1", m_bConnected = true });
            CamerBasedll camerBase = new CamerBasedll();
            camerBase.ModuleParam.ModuleName = "采集图像";
            Cthread cthread = new Cthread();
            cthread.m_ToolList.Add(camerBase);
            Project.Instance.curEngine.m_CthreadList.Add(cthread);
        }
    }
}
