using System;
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
        public Operatetool m_Operatetool = new Operatetool();
        private CamerBasedll m_CamerBase;

        public UI_CamerBase()
        {
            InitializeComponent();
            cbx_ImageSource.Items.AddRange(Enum.GetNames(typeof(ImageSourceMode)));
            cbx_ImgAdjust.Items.AddRange(Enum.GetNames(typeof(IMG_ADJUST)));
            foreach (AcqDevice device in Project.Instance.curEngine.g_AcqDeviceList)
                cbx_Camera.Items.Add(device.m_DeviceID);
        }

        /// <summary>
        /// 显示该工具的参数并打开窗口
        /// </summary>
        public void ShowTool(CamerBasedll camerBase)
        {
            m_CamerBase = camerBase;
            cbx_ImageSource.SelectedIndex = (int)camerBase.imageSourceMode;
            cbx_Camera.SelectedItem = camerBase.DeviceID;
            nud_ExposureTime.Value = (decimal)camerBase.m_ExposureTime;
            cbx_ImgAdjust.SelectedIndex = (int)camerBase.m_ImgAdjust;
            tbx_imagePath.Text = camerBase.imagePath;
            tbx_imageDirectoryPath.Text = camerBase.imageDirectoryPath;
            lbl_imageName.Text = camerBase.currentImageName;
            lbl_imageNum.Text = camerBase.L_imageFiles.Count + "张";
            ShowDialog();
        }

        #region 参数设置
        private void cbx_ImageSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_CamerBase.imageSourceMode = (ImageSourceMode)cbx_ImageSource.SelectedIndex;
        }

        private void cbx_Camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_CamerBase.DeviceID = (string)cbx_Camera.SelectedItem;
        }

        private void nud_ExposureTime_ValueChanged(object sender, EventArgs e)
        {
            m_CamerBase.m_ExposureTime = (double)nud_ExposureTime.Value;
        }

        private void cbx_ImgAdjust_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_CamerBase.m_ImgAdjust = (IMG_ADJUST)cbx_ImgAdjust.SelectedIndex;
        }

        private void chk_RGBToGray_CheckedChanged(object sender, EventArgs e)
        {
            m_Operatetool.RGBToGray = chk_RGBToGray.Checked;
        }
        #endregion

        #region 图像
        private void btn_SelectImage_Click(object sender, EventArgs e)
        {
            m_Operatetool.selectpath(m_CamerBase);
        }

        private void btn_SelectDirectory_Click(object sender, EventArgs e)
        {
            m_Operatetool.SelectImageDirectory(m_CamerBase);
        }

        private void btn_Last_Click(object sender, EventArgs e)
        {
            m_Operatetool.lastpart(m_CamerBase);
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            m_Operatetool.nextpart(m_CamerBase);
        }

        /// <summary>
        /// 单独运行一次本工具
        /// </summary>
        private void btn_Run_Click(object sender, EventArgs e)
        {
            Cthread.ToolRun = true;
            m_CamerBase.ExeModule();
            Cthread.ToolRun = false;
        }
        #endregion
    }
}
