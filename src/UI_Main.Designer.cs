namespace ZenviNo
{
    partial class UI_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Run = new System.Windows.Forms.Button();
            this.btn_CamerBase = new System.Windows.Forms.Button();
            this.hwc_imageWindow = new ZenviNo.HWindow_Final();
            this.uI_Out = UI_Out.M_instance;
            this.SuspendLayout();
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(12, 12);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(90, 30);
            this.btn_Run.Text = "运行";
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
            // 
            // btn_CamerBase
            // 
            this.btn_CamerBase.Location = new System.Drawing.Point(108, 12);
            this.btn_CamerBase.Name = "btn_CamerBase";
            this.btn_CamerBase.Size = new System.Drawing.Size(90, 30);
            this.btn_CamerBase.Text = "采集图像";
            this.btn_CamerBase.Click += new System.EventHandler(this.btn_CamerBase_Click);
            // 
            // hwc_imageWindow
            // 
            this.hwc_imageWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hwc_imageWindow.Location = new System.Drawing.Point(12, 48);
            this.hwc_imageWindow.Name = "hwc_imageWindow";
            this.hwc_imageWindow.Size = new System.Drawing.Size(760, 380);
            // 
            // uI_Out
            // 
            this.uI_Out.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uI_Out.Location = new System.Drawing.Point(12, 434);
            this.uI_Out.Name = "uI_Out";
            this.uI_Out.Size = new System.Drawing.Size(760, 115);
            // 
            // UI_Main
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.btn_Run);
            this.Controls.Add(this.btn_CamerBase);
            this.Controls.Add(this.hwc_imageWindow);
            this.Controls.Add(this.uI_Out);
            this.Name = "UI_Main";
            this.Text = "ZenviNo";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Run;
        private System.Windows.Forms.Button btn_CamerBase;
        public ZenviNo.HWindow_Final hwc_imageWindow;
        private UI_Out uI_Out;
    }
}
