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
            this.label1 = new System.Windows.Forms.Label();
            this.cbx_ImageSource = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_Camera = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_ExposureTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx_ImgAdjust = new System.Windows.Forms.ComboBox();
            this.chk_RGBToGray = new System.Windows.Forms.CheckBox();
            this.btn_SelectImage = new System.Windows.Forms.Button();
            this.btn_SelectDirectory = new System.Windows.Forms.Button();
            this.btn_Last = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Run = new System.Windows.Forms.Button();
            this.tbx_imagePath = new System.Windows.Forms.TextBox();
            this.tbx_imageDirectoryPath = new System.Windows.Forms.TextBox();
            this.lbl_imageName = new System.Windows.Forms.Label();
            this.lbl_imageNum = new System.Windows.Forms.Label();
            this.hWindow_Final1 = new ZenviNo.HWindow_Final();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExposureTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 17);
            this.label1.Text = "图像来源";
            // 
            // cbx_ImageSource
            // 
            this.cbx_ImageSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ImageSource.Location = new System.Drawing.Point(90, 12);
            this.cbx_ImageSource.Name = "cbx_ImageSource";
            this.cbx_ImageSource.Size = new System.Drawing.Size(162, 20);
            this.cbx_ImageSource.SelectedIndexChanged += new System.EventHandler(this.cbx_ImageSource_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 17);
            this.label2.Text = "相机";
            // 
            // cbx_Camera
            // 
            this.cbx_Camera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_Camera.Location = new System.Drawing.Point(90, 42);
            this.cbx_Camera.Name = "cbx_Camera";
            this.cbx_Camera.Size = new System.Drawing.Size(162, 20);
            this.cbx_Camera.SelectedIndexChanged += new System.EventHandler(this.cbx_Camera_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 17);
            this.label3.Text = "曝光时间";
            // 
            // nud_ExposureTime
            // 
            this.nud_ExposureTime.Location = new System.Drawing.Point(90, 72);
            this.nud_ExposureTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nud_ExposureTime.Name = "nud_ExposureTime";
            this.nud_ExposureTime.Size = new System.Drawing.Size(162, 21);
            this.nud_ExposureTime.ValueChanged += new System.EventHandler(this.nud_ExposureTime_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 17);
            this.label4.Text = "图像调整";
            // 
            // cbx_ImgAdjust
            // 
            this.cbx_ImgAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ImgAdjust.Location = new System.Drawing.Point(90, 102);
            this.cbx_ImgAdjust.Name = "cbx_ImgAdjust";
            this.cbx_ImgAdjust.Size = new System.Drawing.Size(162, 20);
            this.cbx_ImgAdjust.SelectedIndexChanged += new System.EventHandler(this.cbx_ImgAdjust_SelectedIndexChanged);
            // 
            // chk_RGBToGray
            // 
            this.chk_RGBToGray.Location = new System.Drawing.Point(12, 132);
            this.chk_RGBToGray.Name = "chk_RGBToGray";
            this.chk_RGBToGray.Size = new System.Drawing.Size(100, 20);
            this.chk_RGBToGray.Text = "转灰度";
            this.chk_RGBToGray.CheckedChanged += new System.EventHandler(this.chk_RGBToGray_CheckedChanged);
            // 
            // btn_SelectImage
            // 
            this.btn_SelectImage.Location = new System.Drawing.Point(12, 162);
            this.btn_SelectImage.Name = "btn_SelectImage";
            this.btn_SelectImage.Size = new System.Drawing.Size(80, 25);
            this.btn_SelectImage.Text = "选择图像";
            this.btn_SelectImage.Click += new System.EventHandler(this.btn_SelectImage_Click);
            // 
            // btn_SelectDirectory
            // 
            this.btn_SelectDirectory.Location = new System.Drawing.Point(12, 198);
            this.btn_SelectDirectory.Name = "btn_SelectDirectory";
            this.btn_SelectDirectory.Size = new System.Drawing.Size(80, 25);
            this.btn_SelectDirectory.Text = "选择文件夹";
            this.btn_SelectDirectory.Click += new System.EventHandler(this.btn_SelectDirectory_Click);
            // 
            // btn_Last
            // 
            this.btn_Last.Location = new System.Drawing.Point(12, 234);
            this.btn_Last.Name = "btn_Last";
            this.btn_Last.Size = new System.Drawing.Size(80, 25);
            this.btn_Last.Text = "上一张";
            this.btn_Last.Click += new System.EventHandler(this.btn_Last_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(98, 234);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(80, 25);
            this.btn_Next.Text = "下一张";
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(12, 330);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(80, 25);
            this.btn_Run.Text = "运行";
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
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
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbx_ImageSource);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx_Camera);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nud_ExposureTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbx_ImgAdjust);
            this.Controls.Add(this.chk_RGBToGray);
            this.Controls.Add(this.btn_SelectImage);
            this.Controls.Add(this.btn_SelectDirectory);
            this.Controls.Add(this.btn_Last);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Run);
            this.Controls.Add(this.tbx_imagePath);
            this.Controls.Add(this.tbx_imageDirectoryPath);
            this.Controls.Add(this.lbl_imageName);
            this.Controls.Add(this.lbl_imageNum);
            this.Controls.Add(this.hWindow_Final1);
            this.Name = "UI_CamerBase";
            this.Text = "采集图像";
            ((System.ComponentModel.ISupportInitialize)(this.nud_ExposureTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox tbx_imagePath;
        public System.Windows.Forms.TextBox tbx_imageDirectoryPath;
        public System.Windows.Forms.Label lbl_imageName;
        public System.Windows.Forms.Label lbl_imageNum;
        public ZenviNo.HWindow_Final hWindow_Final1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbx_ImageSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbx_Camera;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nud_ExposureTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbx_ImgAdjust;
        private System.Windows.Forms.CheckBox chk_RGBToGray;
        private System.Windows.Forms.Button btn_SelectImage;
        private System.Windows.Forms.Button btn_SelectDirectory;
        private System.Windows.Forms.Button btn_Last;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_Run;
    }
}
