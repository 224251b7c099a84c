namespace ZenviNo
{
    partial class UI_CamerBase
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
            this.tbx_imagePath = new System.Windows.Forms.TextBox();
            this.tbx_imageDirectoryPath = new System.Windows.Forms.TextBox();
            this.lbl_imageName = new System.Windows.Forms.Label();
            this.lbl_imageNum = new System.Windows.Forms.Label();
            this.hWindow_Final1 = new ZenviNo.HWindow_Final();
            this.SuspendLayout();
            // 
            // tbx_imagePath
            // 
            this.tbx_imagePath.Location = new System.Drawing.Point(98, 164);
            this.tbx_imagePath.Name = "tbx_imagePath";
            this.tbx_imagePath.ReadOnly = true;
            this.tbx_imagePath.Size = new System.Drawing.Size(154, 21);
            // 
            // tbx_imageDirectoryPath
            // 
            this.tbx_imageDirectoryPath.Location = new System.Drawing.Point(98, 200);
            this.tbx_imageDirectoryPath.Name = "tbx_imageDirectoryPath";
            this.tbx_imageDirectoryPath.ReadOnly = true;
            this.tbx_imageDirectoryPath.Size = new System.Drawing.Size(154, 21);
            // 
            // lbl_imageName
            // 
            this.lbl_imageName.Location = new System.Drawing.Point(12, 270);
            this.lbl_imageName.Name = "lbl_imageName";
            this.lbl_imageName.Size = new System.Drawing.Size(240, 20);
            // 
            // lbl_imageNum
            // 
            this.lbl_imageNum.Location = new System.Drawing.Point(12, 295);
            this.lbl_imageNum.Name = "lbl_imageNum";
            this.lbl_imageNum.Size = new System.Drawing.Size(240, 20);
            // 
            // hWindow_Final1
            // 
            this.hWindow_Final1.Location = new System.Drawing.Point(264, 12);
            this.hWindow_Final1.Name = "hWindow_Final1";
            this.hWindow_Final1.Size = new System.Drawing.Size(520, 496);
            // 
            // UI_CamerBase
            // 
            this.ClientSize = new System.Drawing.Size(796, 520);
            this.Controls.Add(this.tbx_imagePath);
            this.Controls.Add(this.tbx_imageDirectoryPath);
            this.Controls.Add(this.lbl_imageName);
            this.Controls.Add(this.lbl_imageNum);
            this.Controls.Add(this.hWindow_Final1);
            this.Name = "UI_CamerBase";
            this.Text = "采集图像";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox tbx_imagePath;
        public System.Windows.Forms.TextBox tbx_imageDirectoryPath;
        public System.Windows.Forms.Label lbl_imageName;
        public System.Windows.Forms.Label lbl_imageNum;
        public ZenviNo.HWindow_Final hWindow_Final1;
    }
}
