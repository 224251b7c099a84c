using HalconDotNet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviNo
{
    /// <summary>
    /// 图像调整
    /// </summary>
    public enum IMG_ADJUST
    {
        无,
        垂直镜像,
        水平镜像,
        顺时针90度,
        逆时针90度,
        旋转180度
    }

    public enum DataType
    {
        图像,
        整数,
        字符串数组
    }

    /// <summary>
    /// 图像来源
    /// </summary>
    public enum ImageSourceMode
    {
        相机,
        图像文件,
        图像文件夹
    }

    [Serializable]
    public class ModuleParam
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsUse = true;
        public string ModuleName = string.Empty;
        public int ProjectID;
        public string tooltype = string.Empty;
    }

    [Serializable]
    public class CommonResult
    {
        public int ProjectId;
        public string Tooltype;
        /// <summary>
        /// 图像中心
        /// </summary>
        public int Image_piX;
        public int Image_piY;
    }

    /// <summary>
    /// 流程中的一个工具
    /// </summary>
    [Serializable]
    public abstract class ToolBase
    {
        #region 参数申明
        public ModuleParam ModuleParam = new ModuleParam();
        /// <summary>
        /// 输出参数：名称 → (类型, 值)，每次运行替换
        /// </summary>
        public Dictionary<string, Tuple<string, object>> m_OutPutParams = new Dictionary<string, Tuple<string, object>>();
        /// <summary>
        /// 为true时，流程运行不在主窗口显示图像
        /// </summary>
        public bool Showimimage = false;
        public HImage HImage { get; set; }
        #endregion

        public abstract bool ExeModule();

        public void AddOutPutParam(string name, string type, object value)
        {
            m_OutPutParams[name] = Tuple.Create(type, value);
        }

        /// <summary>
        /// 镜像或旋转图像
        /// </summary>
        public HImage AffineImage(HImage image, IMG_ADJUST adjust)
        {
            HObject result;
            switch (adjust)
            {
                case IMG_ADJUST.垂直镜像:
                    HOperatorSet.MirrorImage(image, out result, "row");
                    break;
                case IMG_ADJUST.水平镜像:
                    HOperatorSet.MirrorImage(image, out result, "column");
                    break;
                case IMG_ADJUST.顺时针90度:
                    HOperatorSet.RotateImage(image, out result, 270, "constant");
                    break;
                case IMG_ADJUST.逆时针90度:
                    HOperatorSet.RotateImage(image, out result, 90, "constant");
                    break;
                case IMG_ADJUST.旋转180度:
                    HOperatorSet.RotateImage(image, out result, 180, "constant");
                    break;
                default:
                    return image;
            }
            return new HImage(result);
        }

        /// <summary>
        /// 找到包含本工具的流程
        /// </summary>
        public Cthread GetCthread()
        {
            return Project.Instance.curEngine.m_CthreadList.FirstOrDefault(c => c.m_ToolList.Contains(this));
        }

        public UI_Main GetImageWindowControl()
        {
            return UI_Main.Instance;
        }
    }
}
