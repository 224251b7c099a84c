using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class UI_Main : Form
    {
        private static UI_Main _Instance;
        public static UI_Main Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                    _Instance = new UI_Main();
                return _Instance;
            }
        }

        public UI_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 运行：每个流程运行一次
        /// </summary>
        internal void btn_Run_Click(object sender, EventArgs e)
        {
            Solution.starfrom = true;
            foreach (Cthread cthread in Project.Instance.curEngine.m_CthreadList)
                cthread.Run();
            Solution.starfrom = false;
        }

        /// <summary>
        /// 打开采集图像工具的编辑窗口
        /// </summary>
        private void btn_CamerBase_Click(object sender, EventArgs e)
        {
            try
            {
                UI_CamerBase.Instance.ShowTool(Project.Instance.curEngine.m_CthreadList.SelectMany(c => c.m_ToolList).OfType<CamerBasedll>().First());
            }
            catch (Exception ex)
            {
                Log.SaveError(ex);
            }
        }
    }
}
