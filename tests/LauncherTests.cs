/*
 * Exercises the launcher's Form1 by calling its private handlers through TestBase's reflection
 * helpers Call, Get and Set. The tests treat Run's result as the texts of the message boxes shown
 * during the action they pass in. Tools are faked by shell scripts or a copied native binary, so
 * the tests need a host with /bin/sh, chmod and /bin/sleep.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Smart6.Tests
{
    /// <summary>
    /// Smart6, the launcher. Its motherboard check refuses here, so beside the start the jobs
    /// are driven through Form1's handlers behind that check.
    /// </summary>
    public class LauncherTests : TestBase
    {
        private static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// An empty folder name writes ver.dat beside the executable, since Path.Combine drops the
        /// empty part.
        /// </summary>
        private static void WriteVersion(string folder, string text)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, folder));
            File.WriteAllText(Path.Combine(Application.StartupPath, folder, "ver.dat"), "[MAIN]\n" + text + "\n");
        }

        /// <summary>A script standing for a tool: it notes its name and arguments in the log.</summary>
        private static void WriteTool(string path, string body)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            // Waiting for chmod makes sure the execute bit is set before any button tries to start
            // the script.
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        /// <summary>
        /// Polls every 100 ms for about ten seconds at most and returns either way, so a condition
        /// still false is caught by the asserts that follow.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public void Start_SetsUpThePasswordOnFirstRunOnly_AndTheBoardCheckRefuses()
        {
            // frist set to 1 marks a first run; the start is expected to reset it to 0 and write
            // the password record once.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NORRANO\\SMART6"))
                key.SetValue("frist", 1);

            var shown = Run(() => { Form1 form = new Form1(); Call(form, "Form1_Load", form, EventArgs.Empty); });

            Assert.Equal(new[] { "This M/B doesn't support SMART 6 utility!!" }, shown);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NORRANO\\SMART6"))
                Assert.Equal(0, key.GetValue("frist"));
            Assert.Equal("123456,factory password", File.ReadAllText(PasswordRecord).Trim());

            File.Delete(PasswordRecord);
            // With the flag already 0 a second start must not write the record again.
            Run(() => { Form1 form = new Form1(); Call(form, "Form1_Load", form, EventArgs.Empty); });
            Assert.False(File.Exists(PasswordRecord));

            // A password record that cannot be made: the setup fails, the start ends, the flag stays.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NORRANO\\SMART6", true))
                key.SetValue("frist", 1);
            // The subfolder named here is never created, which is what makes writing the record
            // fail.
            Environment.SetEnvironmentVariable("BPASS_RECORD", Path.Combine(Folder, "missing", "bpass.txt"));
            Assert.Empty(Run(() => { Form1 form = new Form1(); Call(form, "Form1_Load", form, EventArgs.Empty); }));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NORRANO\\SMART6"))
                Assert.Equal(1, key.GetValue("frist"));
        }

        [Fact]
        public void Window_TakesItsTitleFromVerDat_AndTheBitmapsShape()
        {
            // The tab inside the value is expected to come out as a single space in the window
            // title.
            WriteVersion("", "Version=Smart 6\tversion 9");
            Form1 form = new Form1();

            Assert.Equal("Smart 6 version 9", form.Text);
            Assert.NotNull(form.Icon);
            using (Graphics graphics = form.CreateGraphics())
                Assert.Equal(new RectangleF(0, 0, 800, 200), form.Region.GetBounds(graphics));

            File.Delete(Path.Combine(Application.StartupPath, "ver.dat"));
            // Without ver.dat the title is empty rather than an error.
            Assert.Equal("", new Form1().Text);
        }

        [Fact]
        public void ToolButtons_StartTheirPrograms()
        {
            string log = Path.Combine(Folder, "started.txt");
            string[] tools = { "dbios/sdb.exe", "qboost/gsqb.exe", "recorder/srdui.exe", "timelock/smartlockmanager.exe", "updexe.exe", "e_smart6.chm" };
            foreach (string tool in tools)
                WriteTool(Path.Combine(Application.StartupPath, tool), "echo \"$(basename \"$0\") $*\" >> \"" + log + "\"");
            Form1 form = new Form1();

            foreach (string button in new[] { "btnDBios", "btnQBoost", "btnRecorder", "btnTLock", "btnUpdate", "btnHelp" })
                Call(form, "Button_Click", Get<PictureBox>(form, button), LeftClick);
            // The tools start asynchronously and in no fixed order, so the test waits for six log
            // lines and sorts them before comparing.
            WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == tools.Length);

            Assert.Equal(new[] { "e_smart6.chm ALNERA", "gsqb.exe ALNERA", "sdb.exe ALNERA", "smartlockmanager.exe ALNERA", "srdui.exe ALNERA", "updexe.exe sm6" },
                File.ReadAllLines(log).OrderBy(l => l));
        }

        [Fact]
        public void RunningTool_GetsItsTickEachScan_NotWhileHovered_AndLosesItWhenItEnds()
        {
            // A native program, so that Mono sees the process under its own name.
            string fmr = Path.Combine(Folder, "fmr");
            // Copying /bin/sleep under the name fmr gives a real process of that name which lasts
            // 30 seconds.
            File.Copy("/bin/sleep", fmr);
            Process.Start("chmod", "+x \"" + fmr + "\"").WaitForExit();
            Form1 form = new Form1();
            PictureBox recorder = Get<PictureBox>(form, "btnRecorder");

            using (Process process = Process.Start(fmr, "30"))
            {
                WaitFor(() => Process.GetProcessesByName("fmr").Length > 0);
                Image before = recorder.Image;
                // The scan is called directly instead of waiting for the timer, so each scan
                // happens exactly where the test asks.
                Call(form, "PScan_Tick", form, EventArgs.Empty);
                Assert.True(Get<bool>(form, "RecorderState"));
                Assert.NotSame(before, recorder.Image);

                // While the pointer is over the button the scan leaves its image alone; leaving
                // puts the running image back.
                Call(form, "Button_Enter", recorder, EventArgs.Empty);
                Image hovered = recorder.Image;
                Call(form, "PScan_Tick", form, EventArgs.Empty);
                Assert.Same(hovered, recorder.Image);
                Call(form, "Button_Leave", recorder, EventArgs.Empty);
                Assert.NotSame(hovered, recorder.Image);

                process.Kill();
                process.WaitForExit();
            }
            Call(form, "PScan_Tick", form, EventArgs.Empty);
            Assert.False(Get<bool>(form, "RecorderState"));
        }

        [Fact]
        public void CloseHidesToTheTray_ShowAndDoubleClickBringItBack_ExitEnds()
        {
            // Shown behind the board check: Form1_Load, which runs it, is taken off the Load event.
            Form1 form = new Form1();
            // CreateDelegate builds a delegate equal to the one the form subscribed, same target
            // and method, so -= removes it.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_Load");
            form.Show();
            NotifyIcon tray = Get<NotifyIcon>(form, "NTF");
            PictureBox close = Get<PictureBox>(form, "btnClose");

            // Closing hides the form and shows the tray icon instead of ending the program.
            Call(form, "Button_Click", close, LeftClick);
            Assert.True(tray.Visible);
            Assert.False(form.Visible);
            Call(form, "MenuShow_Click", form, EventArgs.Empty);
            Assert.False(tray.Visible);
            Assert.True(form.Visible);

            Call(form, "Button_Click", close, LeftClick);
            Call(form, "NTF_MouseDoubleClick", tray, LeftClick);
            Assert.True(form.Visible);

            Call(form, "MenuExit_Click", form, EventArgs.Empty);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
