/*
 * Converts lengths between 96-dpi device-independent units and screen pixels, using values read
 * from the screen device context. Every public method calls Init first, which overwrites m_dpiX
 * and m_dpiY with what the display reports; if no DC is obtained the 96 defaults remain.
 */
using System;
using TimeRepair;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32.SafeHandles;
namespace SmartRecovery
{
    internal class CDPI
    {
        private bool bInitialized;
        private int m_dpiX;
        private int m_dpiY;

        // Initializes internal stuff.  
        public CDPI()
        {
            bInitialized = false;
            m_dpiX = 96;
            m_dpiY = 96;
        }

        public int GetDPIX()
        {
            Init();
            return m_dpiX;
        }

        public int GetDPIY()
        {
            Init();
            return m_dpiY;
        }

        /// <summary>
        /// At 120 dpi, ScaleX(16) = 16 * 96 / 120 = 12.8, and UnscaleX(12.8) = 12.8 * 120 / 96 =
        /// 16.
        /// </summary>
        public double ScaleX(double x)
        {
            Init();
            return (x * 96) / m_dpiX;
        }

        public double ScaleY(double y)
        {
            Init();
            return (y * 96) / m_dpiY;
        }

        public double UnscaleX(double x)
        {
            Init();
            return (x * m_dpiX) / 96;
        }

        public double UnscaleY(double y)
        { 
            Init();
            return (y * m_dpiY) / 96;
        }

        private void Init()
        {
            int screenResolutionX = 0;
            int screenResolutionY = 0;
            if(bInitialized)
                return;
            IntPtr hdc = Win32.GetDC(IntPtr.Zero);
            if(hdc == IntPtr.Zero)
                return; 
            screenResolutionX = Win32.GetDeviceCaps(hdc, 88);
            screenResolutionY = Win32.GetDeviceCaps(hdc, 90);
            // The DC for the whole screen is released before the fields are set; only the two
            // integers are kept.
            Win32.ReleaseDC(IntPtr.Zero, hdc);
             m_dpiX = screenResolutionX;
            m_dpiY = screenResolutionY;
        }
    }
}
