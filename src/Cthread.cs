using System.Collections.Generic;

namespace ZenviNo
{
    /// <summary>
    /// 流程：按顺序运行其中的工具
    /// </summary>
    public class Cthread
    {
        /// <summary>
        /// 编辑窗口单独运行工具时为true
        /// </summary>
        public static bool ToolRun = false;
        public Dictionary<string, List<CommonResult>> ResultsDic = new Dictionary<string, List<CommonResult>>();
        public List<ToolBase> m_ToolList = new List<ToolBase>();

        /// <summary>
        /// 依次运行各工具，遇到失败即停止；全部成功返回true
        /// </summary>
        public bool Run()
        {
            foreach (ToolBase tool in m_ToolList)
            {
                if (!tool.ExeModule())
                    return false;
            }
            return true;
        }
    }
}
