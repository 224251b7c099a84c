using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 采集图像工具的编辑窗口
    /// </summary>
    public partial class UI_CamerBase : Form
    {
        private static UI_CamerBase _Instance;
        public static UI_CamerBase Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                    _Instance = new UI_CamerBase();
                return _Instance;
            }
        }
        private CamerBasedll m_CamerBase;

        public UI_CamerBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开窗口编辑该工具
        /// </summary>
        public void ShowTool(CamerBasedll camerBase)
        {
            m_CamerBase = camerBase;
            ShowDialog();
        }
    }
}
