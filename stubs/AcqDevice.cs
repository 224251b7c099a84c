// Stand-in for the camera, a device that can't be had here: a connected one answers a capture with a
// one-channel 640 x 480 frame whose gray level follows the last exposure time set.
using HalconDotNet;
using System;
using System.Linq;
using System.Threading;

namespace ZenviNo
{
    public class AcqDevice
    {
        public string m_DeviceID;
        public bool m_bConnected;
        public HImage m_Image;
        /// <summary>Set when a captured frame is in m_Image.</summary>
        public EventWaitHandle eventWait = new EventWaitHandle(false, EventResetMode.ManualReset);
        private double m_ExposureTime;

        public void SetExposureTime(double exposureTime)
        {
            m_ExposureTime = exposureTime;
        }

        /// <summary>False when the camera is not connected; else the frame arrives on another thread.</summary>
        public bool CaptureImage(bool autoTrigger)
        {
            if (!m_bConnected)
                return false;
            new Thread(() =>
            {
                byte level = (byte)Math.Min(255, m_ExposureTime / 40);
                m_Image = new HImage(new HObject(640, 480, 1, Enumerable.Repeat(level, 640 * 480).ToArray()));
                eventWait.Set();
            }).Start();
            return true;
        }
    }
}
