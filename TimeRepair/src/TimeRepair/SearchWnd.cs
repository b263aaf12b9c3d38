/*
 * Shows a small centered wait window whose label grows trailing dots while a timer, started in the
 * constructor, asks a backup-components object for the preparation state. The constructor builds
 * the grid and label in code. The tick handler advances the text, polls the state and, once it
 * reads finished, stops the timer and sets DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Media;
using Forms = System.Windows.Forms;
using System.Security;
using System.Security.Authentication;
using System.Windows.Threading;
using System.Management;
using TimeWarp;

namespace TimeRepair
{
    /// <summary>
    /// Borderless wait dialog. It polls snapshot preparation once a second and closes itself when
    /// the state reports finished.
    /// </summary>
    class SearchWnd: Window
    {
        Grid grid1 = null;
        Label lab1 = null;
        /// <summary>
        /// Starts at 1, so the first tick moves to 2. msg[0] is set in the constructor, and msg[1]
        /// is passed over on the first cycle.
        /// </summary>
        int idx = 1;
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();

        /// <summary>
        /// Created with the window and polled on every tick through GetPrepareInfosProcState.
        /// </summary>
        CTwBackupComponentsClass backupComponents = new CTwBackupComponentsClass();

        string[] msg = {"Searching snapshot, please wait", "Searching snapshot, please wait.", 
            "Searching snapshot, please wait..", "Searching snapshot, please wait...",
            "Searching snapshot, please wait....", "Searching snapshot, please wait....done!!"};


        public SearchWnd()
        {
            this.Title = "Searching Snapshot";
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.None;

            this.Width = 250;
            this.Height = 70;

            grid1 = new Grid();
            this.Content = grid1;

            lab1 = new Label();
            lab1.Content = msg[0];
            lab1.FontSize = 12;
            lab1.HorizontalAlignment = HorizontalAlignment.Left;
            lab1.VerticalAlignment = VerticalAlignment.Center;

            grid1.Children.Add(lab1);
            Grid.SetRow(lab1, 0);
            Grid.SetColumn(lab1, 0);

            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
            dispatcherTimer.Start();
        }

        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Any state other than Finished, including Unknown, leaves the timer running and the
            // window open for another tick.
            SrMgmt3ProcessState SrMgmtState = SrMgmt3ProcessState.SrMgmt3ProcessStateUnknown;


            // idx cycles 2, 3, 4, 0, 1, ... over msg[0..4] to animate the dots. msg[5] is shown
            // only on completion.
            if (idx < 4)
            {
                idx++;
            }
            else
            {
                idx = 0;
            }

            lab1.Content = msg[idx];

            backupComponents.GetPrepareInfosProcState(out SrMgmtState);

            if (SrMgmtState == SrMgmt3ProcessState.SrMgmt3ProcessStateFinished)
            {
                lab1.Content = msg[5];

                dispatcherTimer.Stop();

                // Setting DialogResult closes the window, and is allowed only when it was opened
                // with ShowDialog.
                this.DialogResult = true;

            }
        }
    }
}
