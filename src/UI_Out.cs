using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviNo
{
    /// <summary>
    /// 输出窗口
    /// </summary>
    public class UI_Out : RichTextBox
    {
        public static UI_Out M_instance = new UI_Out();

        public UI_Out()
        {
            ReadOnly = true;
        }

        public void OutputMsg(string msg, Color color)
        {
            SelectionStart = TextLength;
            SelectionColor = color;
            AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + msg + Environment.NewLine);
        }
    }
}
