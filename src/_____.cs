/*
 * Supplies an image to the rest of a vision tool chain, taken from a connected camera, a single
 * image file or a folder of images. CamerBasedll.ExeModule runs once per cycle: it gets the image
 * by the chosen source mode, applies the m_ImgAdjust transform, shows it and publishes it. It
 * records the image centre in a shared result dictionary and adds the image, its size and the
 * folder file list as output parameters. Operatetool serves the settings window: it fills the same
 * imagePath, imageDirectoryPath, L_imageFiles and currentImageIndex fields that ExeModule later
 * reads, and previews images on the form.
 */
using HalconDotNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// Tool step that produces the image for one run; ExeModule does all the work and returns false
    /// whenever no usable image was obtained.
    /// </summary>
    [Serializable]
    [Category("图像处理")]
    [DisplayName("采集图像")]
    public class CamerBasedll : ToolBase
    {
        #region 参数申明
        /// <summary>
        /// Not serialized, so it is null after loading a saved project; ExeModule recreates it
        /// before use.
        /// </summary>
        [NonSerialized] 
        HImage image = new HImage();
        /// <summary>
        /// Passed to CaptureImage on every camera capture.
        /// </summary>
        internal bool AutoCamer = true;
        public ImageSourceMode imageSourceMode = ImageSourceMode.相机;
        /// <summary>
        /// Not serialized; after loading it is null until the DeviceID setter or SearchCamer finds
        /// the device again.
        /// </summary>
        [NonSerialized]
        public AcqDevice m_AcqDevice;
        [NonSerialized]
        private Cthread unitCell;
       
        /// <summary>
        /// One instance reused on every run: its fields are overwritten and it is added again to
        /// the freshly cleared ResultsList.
        /// </summary>
        CommonResult commonResult = new CommonResult();
        /// <summary>
        /// Registered under the module name in the thread's ResultsDic, so the dictionary entry
        /// sees this list and whatever it holds after the latest run.
        /// </summary>
        List<CommonResult> ResultsList = new List<CommonResult>();


        /// <summary>
        /// Single file read in the 图像文件 mode; an empty string makes the run return false.
        /// </summary>
        internal string imagePath = string.Empty;
        public string imageDirectoryPath = string.Empty;
        /// <summary>
        /// Position in L_imageFiles; ExeModule and nextpart advance it before reading and wrap it
        /// to 0 past the end.
        /// </summary>
        public int currentImageIndex = 0;
        public string currentImageName = string.Empty;

        public IMG_ADJUST m_ImgAdjust 
        { 
            get; 
            set; 
        }
        private string _TriggerSource = string.Empty;

        private double _ExposureTime = 2000;
       

        public double m_ExposureTime
        {
            get 
            { 
                return _ExposureTime; 
            }
            set 
            {
                _ExposureTime = value;
            
            }
        }


        public string m_RegImgName { get; set; }

        private String _ImageName;

        public List<string> L_imageFiles = new List<string>();
        public string m_ImageName
        {
            get
            {
                return _ImageName;
            }
            set
            {
                _ImageName = value;
            }
        }

        private String _DeviceID;
        /// <summary>
        /// Setting the ID also re-binds m_AcqDevice to the first device in the engine list with the
        /// same ID, or to null if none matches.
        /// </summary>
        public string DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                _DeviceID = value;
                m_AcqDevice = Project.Instance.curEngine.g_AcqDeviceList.FirstOrDefault(c => c.m_DeviceID == _DeviceID);
            }
        }
        #endregion
        /// <summary>
        /// 通过设备ID找相机
        /// </summary>
        public void SearchCamer()
        {
            // Unlike the DeviceID setter, this keeps the last matching device and leaves
            // m_AcqDevice unchanged when nothing matches.
            foreach (var camer in Project.Instance.curEngine.g_AcqDeviceList)
            {
                if (camer.m_DeviceID == DeviceID)
                {
                    m_AcqDevice = camer;
                }
            }
        }
        public string SourceString { get; set; }
        #region 算法主程序入口
        /// <summary>
        /// Returns true when the module is disabled (IsUse false) without touching the image, and
        /// false on any missing source, failed trigger, failed read or unexpected exception, which
        /// is logged.
        /// </summary>
        public override bool ExeModule()
        {
            try
            {
                #region
                if (image == null)
                    image = new HImage();
                if (this.ModuleParam.IsUse)
                {
                    #region

                    if (Cthread.ToolRun)
                        UI_CamerBase.Instance.hWindow_Final1.ClearWindow();


                    switch (imageSourceMode)
                    {
                        case ImageSourceMode.相机:
                            // m_AcqDevice is null after deserialization, so the camera is looked
                            // up again by DeviceID before giving up.
                            if (m_AcqDevice == null)
                            {
                                SearchCamer();
                            }
                            if (m_AcqDevice == null)
                            {
                                UI_Out.M_instance.OutputMsg("未连接相机", System.Drawing.Color.Red);
                                return false;
                            }
                            if (!m_AcqDevice.m_bConnected)
                            {
                                UI_Out.M_instance.OutputMsg("未连接相机", System.Drawing.Color.Red);
                                return false;
                            }
                            // Exposure is applied on every run, so changes to m_ExposureTime take
                            // effect at the next capture.
                            m_AcqDevice.SetExposureTime(m_ExposureTime);

                            // The event is reset before triggering so a signal left over from an
                            // earlier capture cannot end the wait early.
                            m_AcqDevice.eventWait.Reset();
                            if (!m_AcqDevice.CaptureImage(AutoCamer))
                            {
                                UI_Out.M_instance.OutputMsg("触发失败", System.Drawing.Color.Red);
                                return false;
                            }
                            // Waits without a timeout; if the device never signals, this run
                            // blocks here. m_Image is read only after the signal.
                            m_AcqDevice.eventWait.WaitOne();
                            image = m_AcqDevice.m_Image;
                            break;
                        case ImageSourceMode.图像文件:
                            // With no file chosen the run fails quietly, clearing the preview
                            // window only if the settings form is visible.
                            if (imagePath == string.Empty)
                            {
                                if (UI_CamerBase.Instance.Visible)
                                    UI_CamerBase.Instance.hWindow_Final1.ClearWindow();
                                return false;
                            }
                            try
                            {
                                // Reads into the existing HImage; a failure is reported and the
                                // run ends before any results are written.
                                image.ReadImage(imagePath);
                            }
                            catch
                            {
                                UI_Out.M_instance.OutputMsg("读取照片失败", System.Drawing.Color.Red);
                                return false;
                            }
                            break;
                        case ImageSourceMode.图像文件夹:
                            if (imageDirectoryPath == string.Empty)
                            {
                                // UI_CamerBase.Instance may not exist when the folder path is
                                // empty, so it is checked before its window is touched.
                                if (UI_CamerBase.Instance == null)
                                {
                                    UI_Out.M_instance.OutputMsg("未实例，需要重新配置参数", System.Drawing.Color.Red);
                                    return false;
                                }
                                if (UI_CamerBase.Instance.Visible)
                                    UI_CamerBase.Instance.hWindow_Final1.ClearWindow();
                                return false;
                            }
                            string[] ImagesPathArray = new string[] { };
                            try
                            {
                                ImagesPathArray = System.IO.Directory.GetFiles(imageDirectoryPath);
                            }
                            catch
                            {
                                UI_Out.M_instance.OutputMsg("路径不合法（错误代码：10106）", System.Drawing.Color.Red);
                                return false;
                            }

                            // The file list is rebuilt from disk on every run, so files added to
                            // or removed from the folder are seen by the next cycle.
                            L_imageFiles.Clear();
                            for (int i = 0; i < ImagesPathArray.Length; i++)
                            {
                                System.IO.FileInfo probe = new System.IO.FileInfo(ImagesPathArray[i]);
                                // Only these eight exact extension spellings are accepted; for
                                // example ".Jpg" or ".jpeg" files are left out.
                                if (probe.Extension == ".jpg" || probe.Extension == ".bmp" || probe.Extension == ".png" || probe.Extension == ".tif"
                                    || probe.Extension == ".JPG" || probe.Extension == ".BMP" || probe.Extension == ".PNG" || probe.Extension == ".TIF")
                                    L_imageFiles.Add(ImagesPathArray[i]);
                            }
                            // The index moves before the read, so after SelectImageDirectory sets
                            // it to 0 the next run reads index 1. With 3 files the order is 1, 2,
                            // 0, 1 and so on.
                            currentImageIndex++;
                            if (currentImageIndex > L_imageFiles.Count - 1)
                                currentImageIndex = 0;
                            // With an empty list the wrap above has already set the index to 0,
                            // since 0 > -1, so it stays valid for the next run.
                            if (L_imageFiles.Count == 0)
                            {
                                UI_Out.M_instance.OutputMsg("图像路径下无有效图像文件", System.Drawing.Color.Black);
                                return false;
                            }
                            try
                            {
                                image.ReadImage(L_imageFiles[currentImageIndex]);
                            }
                            catch
                            {
                                UI_Out.M_instance.OutputMsg("读取照片失败", System.Drawing.Color.Red);
                                return false;
                            }
                            currentImageName = System.IO.Path.GetFileName(L_imageFiles[currentImageIndex]);
                            break;
                    }
                    // Results go into the dictionary of the thread returned by GetCthread, keyed
                    // by this module's name.
                    unitCell = GetCthread();

                    if (ResultsList == null)
                        ResultsList = new List<CommonResult>();
                    // Clearing, rather than replacing, the list keeps the reference already stored
                    // in ResultsDic valid.
                    if (ResultsList.Count > 0)
                        ResultsList.Clear();
                    if (unitCell.ResultsDic == null)
                        unitCell.ResultsDic = new Dictionary<string, List<CommonResult>>();
                    if (!unitCell.ResultsDic.ContainsKey(ModuleParam.ModuleName))
                    {
                        unitCell.ResultsDic.Add(ModuleParam.ModuleName, ResultsList);
                    }
                    // The adjustment runs after every source, so camera, file and folder images
                    // all get the same m_ImgAdjust transform before display and output.
                    image = AffineImage(image, m_ImgAdjust);
                    // When the settings form is open the image goes to its window. Otherwise it
                    // goes to the main image window, but only when Solution.starfrom is true and
                    // Showimimage is false.
                    if (UI_CamerBase.Instance.Visible)
                        UI_CamerBase.Instance.hWindow_Final1.h_Image = image;
                    else
                    {
                        if (Solution.starfrom)

                            if (!Showimimage)
                            {
                                GetImageWindowControl().hwc_imageWindow.HobjectToHimage(image);
                            }

                    }


                    // The size is read from the adjusted image, so width, height and centre
                    // describe what downstream tools receive.
                    int width, height;
                    image.GetImageSize(out width, out height);
                    if (commonResult == null)
                        commonResult = new CommonResult();
                    commonResult.ProjectId = ModuleParam.ProjectID;
                    commonResult.Tooltype = ModuleParam.tooltype;
                    // Integer division gives the centre pixel, e.g. 2592 x 1944 gives (1296, 972),
                    // and an odd width of 1025 gives 512.
                    commonResult.Image_piX = width / 2;
                    commonResult.Image_piY = height / 2;
                    ResultsList.Add(commonResult);
                    // Reassigns the entry even when it already existed, so the key always points
                    // at this list.
                    unitCell.ResultsDic[ModuleParam.ModuleName] = ResultsList;
                    #region 输出参数
                    AddOutPutParam("图像", DataType.图像.ToString(), image);
                    AddOutPutParam("图像宽度", DataType.整数.ToString(), width);
                    AddOutPutParam("图像高度", DataType.整数.ToString(), height);
                    // The folder file list is published in every mode; outside folder mode it
                    // holds whatever the last folder scan left.
                    AddOutPutParam("图像路径", DataType.字符串数组.ToString(), L_imageFiles);
                    #endregion
                    try
                    {
                        // Assigned in its own try so that a failure here is logged while the run
                        // still counts as successful.
                        HImage = image;
                    }
                    catch (Exception e2)
                    {
                        Log.SaveError(e2);
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.SaveError(e);
                return false;
            }
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Settings-form helper: each method picks or steps through images, writes the choice back into
    /// the given CamerBasedll and previews the image on UI_CamerBase.
    /// </summary>
    [Serializable]
    public class Operatetool
    {
        /// <summary>
        /// Last image shown by any of the methods here; it is left unchanged when a read fails.
        /// </summary>
        public HObject H_image;
        public List<string> L_imageFiles = new List<string>();
        /// <summary>
        /// When set, previewed images with exactly 3 channels are turned to grey; other channel
        /// counts are shown as read. ExeModule does not use this flag.
        /// </summary>
        public bool RGBToGray = false;



        /// <summary>
        /// imagePath and the text box are updated before the read, so the path is kept even when
        /// the image cannot be opened and nothing is previewed.
        /// </summary>
        public void selectpath(CamerBasedll camerbased)
        {
            try
            {

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "请选择图像文件路径";
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // The *.* entry comes first, so the dialog lists all files by default.
                openFileDialog1.Filter = "图像文件(*.*)|*.*|图像文件(*.png)|*.png|图像文件(*.jpg)|*.jpg|图像文件(*.tif)|*.tif";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    camerbased.imagePath = openFileDialog1.FileName;

                    UI_CamerBase.Instance.tbx_imagePath.Text = openFileDialog1.FileName;
                    HObject image = new HObject();
                    try
                    {
                        HOperatorSet.ReadImage(out image, openFileDialog1.FileName);
                        if (RGBToGray)
                        {
                            HTuple channel;
                            HOperatorSet.CountChannels(image, out channel);
                            if (channel == 3)
                                HOperatorSet.Rgb1ToGray(image, out image);
                        }
                    }
                    catch
                    {
                        return;
                    }
                    UI_CamerBase.Instance.hWindow_Final1.HobjectToHimage(image);

                    H_image = image;
                }
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }
        }
        internal void SelectImageDirectory(CamerBasedll camerbased)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                // Starts the browser in the current folder only when that folder still exists.
                if (System.IO.Directory.Exists(camerbased.imageDirectoryPath))
                    folderBrowserDialog1.SelectedPath = camerbased.imageDirectoryPath;
                folderBrowserDialog1.Description = "请选择图像文件夹路径";
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    camerbased.imageDirectoryPath = folderBrowserDialog1.SelectedPath;
                    UI_CamerBase.Instance.tbx_imageDirectoryPath.Text = folderBrowserDialog1.SelectedPath;

                    // Rebuilds the same list that ExeModule rebuilds on each run, using the same
                    // extension rule.
                    if (camerbased.L_imageFiles != null)
                        camerbased.L_imageFiles.Clear();
                    else
                        camerbased.L_imageFiles = new List<string>();
                    string[] ImagesPathArray = System.IO.Directory.GetFiles(folderBrowserDialog1.SelectedPath);
                    for (int i = 0; i < ImagesPathArray.Length; i++)
                    {
                        System.IO.FileInfo probe = new System.IO.FileInfo(ImagesPathArray[i]);
                        if (probe.Extension == ".jpg" || probe.Extension == ".bmp" || probe.Extension == ".png" || probe.Extension == ".tif"
                            || probe.Extension == ".JPG" || probe.Extension == ".BMP" || probe.Extension == ".PNG" || probe.Extension == ".TIF")
                            camerbased.L_imageFiles.Add(ImagesPathArray[i]);
                    }
                    // Previews the first file and resets the index to 0; with an empty folder
                    // nothing is previewed, but the count label still shows 0.
                    if (camerbased.L_imageFiles.Count > 0)
                    {
                        HObject image = new HObject();
                        try
                        {
                            HOperatorSet.ReadImage(out image, camerbased.L_imageFiles[0]);
                            if (RGBToGray)
                            {
                                HTuple channel;
                                HOperatorSet.CountChannels(image, out channel);
                                if (channel == 3)
                                    HOperatorSet.Rgb1ToGray(image, out image);
                            }
                        }
                        catch
                        {
                            return;
                        }
                        // Set only after a successful read; if the first file fails, the method
                        // returns before the index, name, preview and count label are updated.
                        camerbased.currentImageIndex = 0;
                        camerbased.currentImageName = System.IO.Path.GetFileName(camerbased.L_imageFiles[0]);
                        UI_CamerBase.Instance.lbl_imageName.Text = camerbased.currentImageName;
                        UI_CamerBase.Instance.hWindow_Final1.HobjectToHimage(image);
                        H_image = image;
                    }
                    UI_CamerBase.Instance.lbl_imageNum.Text = camerbased.L_imageFiles.Count + "张";
                }
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }
        }
        /// <summary>
        /// Steps forward with wrap-around, e.g. with 3 files the index goes 2 to 0. The index is
        /// already changed when a read fails, so the next call moves on from there.
        /// </summary>
        public void nextpart(CamerBasedll camerbased)
        {
            try
            {
                HObject image;
                HOperatorSet.GenEmptyObj(out image);
                camerbased.currentImageIndex++;
                // With an empty list the index becomes 0 and the read below throws; the outer
                // catch logs it.
                if (camerbased.currentImageIndex > camerbased.L_imageFiles.Count - 1)
                {
                    camerbased.currentImageIndex = 0;
                }
                try
                {
                    HOperatorSet.ReadImage(out image, camerbased.L_imageFiles[camerbased.currentImageIndex]);
                    if (RGBToGray)
                    {
                        HTuple channel;
                        HOperatorSet.CountChannels(image, out channel);
                        if (channel == 3)
                            HOperatorSet.Rgb1ToGray(image, out image);
                    }
                }
                catch
                {
                    return;
                }
                camerbased.currentImageName = System.IO.Path.GetFileName(camerbased.L_imageFiles[camerbased.currentImageIndex]);
                UI_CamerBase.Instance.lbl_imageName.Text = camerbased.currentImageName;
                UI_CamerBase.Instance.lbl_imageNum.Text = camerbased.L_imageFiles.Count + "张";
                UI_CamerBase.Instance.hWindow_Final1.HobjectToHimage(image);
                H_image = image;
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }
        }
        /// <summary>
        /// Steps backward with wrap-around, e.g. from 0 to Count - 1.
        /// </summary>
        public void lastpart(CamerBasedll camerbased)
        {
            try
            {
                HObject image;
                HOperatorSet.GenEmptyObj(out image);
                camerbased.currentImageIndex--;
                // With an empty list the index becomes -1 and the read throws; the outer catch
                // logs it.
                if (camerbased.currentImageIndex < 0)
                    camerbased.currentImageIndex = camerbased.L_imageFiles.Count - 1;
                try
                {
                    HOperatorSet.ReadImage(out image, camerbased.L_imageFiles[camerbased.currentImageIndex]);
                    if (RGBToGray)
                    {
                        HTuple channel;
                        HOperatorSet.CountChannels(image, out channel);
                        if (channel == 3)
                            HOperatorSet.Rgb1ToGray(image, out image);
                    }
                }
                catch
                {
                    return;
                }
                // Name, count and preview are updated only after a successful read and grey
                // conversion.
                camerbased.currentImageName = System.IO.Path.GetFileName(camerbased.L_imageFiles[camerbased.currentImageIndex]);
                UI_CamerBase.Instance.lbl_imageName.Text = camerbased.currentImageName;
                UI_CamerBase.Instance.lbl_imageNum.Text = camerbased.L_imageFiles.Count + "张";
                UI_CamerBase.Instance.hWindow_Final1.HobjectToHimage(image);
                H_image = image;
            }
            catch (Exception e)
            {
                Log.SaveError(e);
            }
        }


    }

}
