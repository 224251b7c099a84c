/*
 * Tests an image acquisition step, taken as the first tool of the first thread of a freshly
 * started engine, against files, folders and a camera. xUnit builds a new instance for each test,
 * so each test gets its own temporary folder of generated PNGs, and Dispose deletes that folder. A
 * test sets the step's source fields and then runs it through the main window's run button, the
 * thread's Run or the editor's Operatetool. Its checks read the thread's results dictionary, the
 * step's output parameters and the size of the output image.
 */
using HalconDotNet;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenviNo.Tests
{
    public class CamerBasedllTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps tests from sharing or overwriting image files.
        /// </summary>
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Cthread m_Cthread;
        private readonly CamerBasedll m_Step;

        public CamerBasedllTests()
        {
            // The step and thread are read only after the engine is initialised, because the
            // constructor indexes the engine's thread and tool lists.
            Program.InitEngine();
            m_Cthread = Project.Instance.curEngine.m_CthreadList[0];
            m_Step = (CamerBasedll)m_Cthread.m_ToolList[0];
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        private string WriteImage(string name, int width, int height)
        {
            string path = Path.Combine(m_Dir, name);
            // A new Bitmap is blank, so only the width and height of the saved file carry meaning
            // for the tests.
            using (Bitmap bitmap = new Bitmap(width, height))
                bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        /// <summary>
        /// A folder of 1.png, 2.png and 3.png, each as wide as its name says, and a text file.
        /// </summary>
        private void UseFolderOfThree()
        {
            for (int i = 1; i <= 3; i++)
                WriteImage(i + ".png", i, 4);
            // The text file sits beside the images so the count of 3 in the folder test shows that
            // non-image files are not listed.
            File.WriteAllText(Path.Combine(m_Dir, "notes.txt"), "");
            m_Step.imageSourceMode = ImageSourceMode.图像文件夹;
            m_Step.imageDirectoryPath = m_Dir;
        }

        private object Output(string name)
        {
            // Only Item2 of each output entry, the value, is compared.
            return m_Step.m_OutPutParams[name].Item2;
        }

        private void AssertSize(int width, int height)
        {
            CommonResult result = Assert.Single(m_Cthread.ResultsDic["采集图像"]);
            // Integer halving sets the expected centre, so a 5 by 3 image must report 2 and 1.
            Assert.Equal(new[] { width / 2, height / 2 }, new[] { result.Image_piX, result.Image_piY });
            // The outputs come back as object, so the expected sizes are boxed to compare element
            // by element.
            Assert.Equal(new object[] { width, height }, new[] { Output("图像宽度"), Output("图像高度") });
            Assert.Equal(new[] { width, height }, SizeOf((HImage)Output("图像")));
        }

        private static int[] SizeOf(HImage image)
        {
            int width, height;
            image.GetImageSize(out width, out height);
            return new[] { width, height };
        }

        [Fact]
        public void MainWindowRunReadsTheImageFileAndShowsIt()
        {
            m_Step.imageSourceMode = ImageSourceMode.图像文件;
            m_Step.imagePath = WriteImage("a.png", 5, 3);
            UI_Main.Instance.btn_Run_Click(null, EventArgs.Empty);
            AssertSize(5, 3);
            Assert.Equal(new[] { 5, 3 }, SizeOf(UI_Main.Instance.hwc_imageWindow.h_Image));
            Assert.False(Solution.starfrom);
        }

        [Fact]
        public void FolderRunsGoOnThroughItsImagesAndWrap()
        {
            UseFolderOfThree();
            // Each run should step one image forward from the current index, so three images give
            // 1, 2, then wrap to 0 and go on to 1.
            foreach (int index in new[] { 1, 2, 0, 1 })
            {
                Assert.True(m_Cthread.Run());
                Assert.Equal(3, m_Step.L_imageFiles.Count);
                Assert.Equal(index, m_Step.currentImageIndex);
                string name = Path.GetFileName(m_Step.L_imageFiles[index]);
                Assert.Equal(name, m_Step.currentImageName);
                // The image's width is the digit at the start of its file name.
                AssertSize(int.Parse(name.Substring(0, 1)), 4);
            }
        }

        [Fact]
        public void EditorStepsThroughTheFolderBothWaysAndWraps()
        {
            UseFolderOfThree();
            Operatetool operatetool = UI_CamerBase.Instance.m_Operatetool;
            Action<Action<CamerBasedll>, int> move = (part, index) =>
            {
                part(m_Step);
                Assert.Equal(index, m_Step.currentImageIndex);
                Assert.Equal(Path.GetFileName(m_Step.L_imageFiles[index]), UI_CamerBase.Instance.lbl_imageName.Text);
                Assert.Equal("3张", UI_CamerBase.Instance.lbl_imageNum.Text);
            };
            // The folder dialog opens on the step's folder; the timer answers it with OK.
            Timer timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) form.DialogResult = DialogResult.OK; };
            move(operatetool.SelectImageDirectory, 0);
            timer.Dispose();
            Assert.Equal(m_Dir, UI_CamerBase.Instance.tbx_imageDirectoryPath.Text);
            // Stepping back from the first image wraps to the last, index 2.
            move(operatetool.lastpart, 2);
            move(operatetool.nextpart, 0);
        }

        [Fact]
        public void CameraGivesItsFrame()
        {
            m_Step.DeviceID = "相机1";
            Assert.True(m_Cthread.Run());
            // The camera listed as 相机1 is expected to give a 640 by 480 frame.
            AssertSize(640, 480);
        }

        [Fact]
        public void ClockwiseTurnSwapsTheOutputSize()
        {
            m_Step.imageSourceMode = ImageSourceMode.图像文件;
            m_Step.imagePath = WriteImage("a.png", 5, 3);
            m_Step.m_ImgAdjust = IMG_ADJUST.顺时针90度;
            Assert.True(m_Cthread.Run());
            // A 5 by 3 file turned 90 degrees must come out 3 wide and 5 high.
            AssertSize(3, 5);
        }

        [Fact]
        public void EachCheckedErrorFailsTheStepWithItsMessage()
        {
            // bad.png holds text, so it has an image extension but cannot be read as one.
            File.WriteAllText(Path.Combine(m_Dir, "bad.png"), "not an image");
            string noImages = Directory.CreateDirectory(Path.Combine(m_Dir, "noImages")).FullName;
            File.WriteAllText(Path.Combine(noImages, "a.Png"), "");
            // An empty expected message always passes Contains, so here only the false result and
            // the empty outputs are tested.
            AssertFails(ImageSourceMode.图像文件, s => s.imagePath = string.Empty, "");
            AssertFails(ImageSourceMode.图像文件, s => s.imagePath = Path.Combine(m_Dir, "bad.png"), "读取照片失败");
            AssertFails(ImageSourceMode.图像文件夹, s => s.imageDirectoryPath = string.Empty, "");
            AssertFails(ImageSourceMode.图像文件夹, s => s.imageDirectoryPath = Path.Combine(m_Dir, "missing"), "路径不合法");
            AssertFails(ImageSourceMode.图像文件夹, s => s.imageDirectoryPath = noImages, "图像路径下无有效图像文件");
            AssertFails(ImageSourceMode.相机, s => s.DeviceID = "相机9", "未连接相机");
            // The camera ID is valid but the device is marked as disconnected, which must give the
            // same message as an unknown ID.
            Project.Instance.curEngine.g_AcqDeviceList[0].m_bConnected = false;
            AssertFails(ImageSourceMode.相机, s => s.DeviceID = "相机1", "未连接相机");
        }

        private void AssertFails(ImageSourceMode mode, Action<CamerBasedll> set, string message)
        {
            // Clearing the output window first means the message checked can only come from this
            // run.
            UI_Out.M_instance.Clear();
            m_Step.imageSourceMode = mode;
            set(m_Step);
            Assert.False(m_Cthread.Run());
            Assert.Contains(message, UI_Out.M_instance.Text);
            // A failed run must leave no outputs behind for later steps.
            Assert.Empty(m_Step.m_OutPutParams);
        }
    }
}
