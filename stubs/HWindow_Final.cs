// Stand-in for the HWindow_Final image window control, which can't be had here: it shows the image it is
// given, scaled to fit, and nothing else.
using HalconDotNet;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviNo
{
    public class HWindow_Final : UserControl
    {
        private HImage m_Image;
        private Bitmap m_Bitmap;

        public HWindow_Final()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
        }

        /// <summary>Setting it shows the image; null clears the window.</summary>
        public HImage h_Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                if (m_Bitmap != null)
                    m_Bitmap.Dispose();
                m_Bitmap = value == null || value.Width == 0 ? null : value.ToBitmap();
                Invalidate();
            }
        }

        public void HobjectToHimage(HObject image)
        {
            h_Image = new HImage(image);
        }

        public void ClearWindow()
        {
            h_Image = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Bitmap == null)
                return;
            float scale = Math.Min((float)Width / m_Bitmap.Width, (float)Height / m_Bitmap.Height);
            float width = m_Bitmap.Width * scale, height = m_Bitmap.Height * scale;
            e.Graphics.DrawImage(m_Bitmap, (Width - width) / 2, (Height - height) / 2, width, height);
        }
    }
}
