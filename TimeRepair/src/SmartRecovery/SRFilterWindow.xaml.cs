using System.Windows;
using System.Windows.Controls;
using System;
using System.Reflection;
using System.Windows.Threading;
using System.Diagnostics;

namespace SmartRecovery
{
    /// <summary>
    /// Interaction logic for SRFilterWindow.xaml
    /// </summary>
    public partial class SRFilterWindow : Window
    {
        const Int32 ERROR_FILE_NOT_FOUND = 2;
        const Int32 ERROR_ACCESS_DENIED = 5;

        private DispatcherTimer m_confirmTimer = null;
        private Process m_SRFProcess = null;

        public bool m_bDisable = false;

        public SRFilterWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With bDisable true, InitializeComponent is skipped and no helper process is started.
        /// </summary>
        public SRFilterWindow(bool bDisable)
        {
            m_bDisable = bDisable;
            if (!bDisable)
                InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            // This branch skips base.OnInitialized, so Initialized handlers do not run.
            if (this.m_bDisable)
            {
                DialogResult = true;
            }
            else
            {
                base.OnInitialized(e);

                // The timer ticks on the UI thread, so the first check runs only after this method
                // has returned and the process start has been attempted.
                m_confirmTimer = new DispatcherTimer();
                m_confirmTimer.Tick += new EventHandler(OnConfirmTimerTick);
                m_confirmTimer.Interval = new TimeSpan(0, 0, 0, 1);

                m_confirmTimer.Start();

                string strPath = "";

                //
                // get current execute file path.
                //

                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                strPath = System.IO.Path.GetDirectoryName(assembly.Location);

                try
                {
                    m_SRFProcess = new Process();
                    // SRFilter.exe is expected in the same folder as the running assembly.
                    m_SRFProcess.StartInfo.FileName = strPath + "\\SRFilter.exe";
                    m_SRFProcess.StartInfo.CreateNoWindow = true;
                    m_SRFProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    m_SRFProcess.Start();
                }
                catch (System.ComponentModel.Win32Exception Ex)
                {
                    // 2 and 5 are the Win32 codes for a missing file and denied access. Any other
                    // native error is shown as it is. The helper never started, so the timer, held
                    // while the message is open, closes the dialog at its next tick.
                    m_confirmTimer.Stop();
                    if (Ex.NativeErrorCode == ERROR_FILE_NOT_FOUND)
                    {
                        MessageBox.Show(Ex.Message + ". Check the path.");
                    }
                    else if (Ex.NativeErrorCode == ERROR_ACCESS_DENIED)
                    {
                        MessageBox.Show(Ex.Message + ". You do not have permission to print this file.");
                    }
                    else
                    {
                        MessageBox.Show(Ex.Message);
                    }
                    m_SRFProcess.Dispose();
                    m_SRFProcess = null;
                    m_confirmTimer.Start();
                }

            }
        }

        private void OnConfirmTimerTick(object sender, EventArgs e)
        {
            if (!m_bDisable)
            {
                // The dialog stays open until the helper exits, or has not started, and setting
                // DialogResult then closes it.
                if (m_SRFProcess == null || m_SRFProcess.HasExited)
                {
                    this.m_confirmTimer.Stop();
                    if (m_SRFProcess != null)
                        m_SRFProcess.Dispose();
                    this.DialogResult = true;
                }
            }
        }
    }
}
