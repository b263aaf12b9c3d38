/*
 * Entry point that creates the WPF application, sets Window1.xaml as its startup window and runs
 * it on an STA thread, which WPF requires.
 */
using System;
using System.Windows;

namespace TimeRepair
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {   [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.STAThreadAttribute()]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
