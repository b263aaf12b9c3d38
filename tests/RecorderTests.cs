/*
 * Drives the SrdUI recorder settings end to end through reflection. Each test starts from an
 * emptied per-user settings key and an existing machine startup key. It runs Program.Main or
 * builds a form directly, then invokes the form's private handlers. It checks the message texts
 * Run collects, the forms opened, the password record file and the registry values written. Tests
 * that depend on Program's static fields set them before building the settings form, which reads
 * them when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SrdUI;
using Xunit;

namespace Smart6.Tests
{
    /// <summary>SrdUI, the recorder settings, through its Program over the BIOS password stand-in.</summary>
    public class RecorderTests : TestBase
    {
        /// <summary>
        /// Program is looked up by name in the assembly that holds pwForm, and the tests use it
        /// only through the Call, Get and Set helpers.
        /// </summary>
        private static readonly Type Program = typeof(pwForm).Assembly.GetType("SrdUI.Program");
        private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        public RecorderTests()
        {
            // The false argument lets the delete pass quietly when the key is absent, so every
            // test sees a first start; the Run key is created so the enable path can write there
            // and the disable path can be read back.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\SRD", false);
            Registry.LocalMachine.CreateSubKey(RunKey).Close();
        }

        /// <summary>Runs Program.Main, handing each form that opens to drive; gives back their names.</summary>
        private static List<string> Start(Action<Form> drive, List<string> shown = null)
        {
            List<string> opened = new List<string>();
            // Each form's type name is recorded before drive runs, so the list keeps the opening
            // order even when drive closes the form at once.
            List<string> messages = Run(() => Call(Program, "Main"), DialogResult.OK, f => { opened.Add(f.GetType().Name); drive(f); });
            // Messages are copied only when the caller passes a list; otherwise they are dropped.
            if (shown != null) shown.AddRange(messages);
            return opened;
        }

        /// <summary>
        /// Optionally fills a named text box, then calls the private handler with the form as
        /// sender and empty event data.
        /// </summary>
        private static void Click(Form form, string handler, string box = null, string text = null)
        {
            if (box != null) Get<TextBox>(form, box).Text = text;
            Call(form, handler, form, EventArgs.Empty);
        }

        private static RegistryKey Settings()
        {
            // OpenSubKey returns null while the key is absent, for example right after the
            // constructor has deleted it and before any form has written defaults.
            return Registry.CurrentUser.OpenSubKey("Software\\SRD", true);
        }

        [Fact]
        public void Password_EmptyAndWrongAreRefused_RightOpensTheSettings()
        {
            List<string> shown = new List<string>();
            List<string> opened = Start(f =>
            {
                // Only the password dialog is driven; any later form is closed at once so Main can
                // return.
                if (!(f is pwForm)) { f.Close(); return; }
                // Empty, then wrong, then the accepted password: the first two each show one
                // message and keep the dialog open, and the third lets Main open the settings
                // form.
                Click(f, "btnPwOk_Click", "edtInpPw", "");
                Click(f, "btnPwOk_Click", "edtInpPw", "wrong");
                Click(f, "btnPwOk_Click", "edtInpPw", "123456");
            }, shown);

            Assert.Equal(new[] { "Please input password!!", "Password incorrect !!" }, shown);
            Assert.Equal(new[] { "pwForm", "FMRSettingForm" }, opened);

            // A standalone dialog checks ChkKeys: a comma keypress is marked handled, matching the
            // comma that separates password and hint in the record, and Enter submits the typed
            // password with DialogResult OK.
            pwForm form = new pwForm();
            Get<TextBox>(form, "edtInpPw").Text = "123456";
            KeyPressEventArgs comma = new KeyPressEventArgs(',');
            Call(form, "ChkKeys", form, comma);
            Assert.True(comma.Handled);
            Call(form, "ChkKeys", form, new KeyPressEventArgs('\r'));
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void Hint_ShowsTheStoredHint_OpensTheSettingsOrTheChangeDialog()
        {
            string hint = null;
            List<string> opened = Start(f =>
            {
                // The hint button opens the hint dialog, which shows the stored hint and also
                // accepts the password through its own OK.
                if (f is pwForm) Click(f, "btnHint_Click");
                else if (f is pwHintForm)
                {
                    hint = Get<TextBox>(f, "edtPwHint").Text;
                    Click(f, "btnOK_Click", "edtPw", "123456");
                }
                else f.Close();
            });
            // With the record unchanged, the hint is the factory text.
            Assert.Equal("factory password", hint);
            Assert.Equal(new[] { "pwForm", "pwHintForm", "FMRSettingForm" }, opened);

            // Second run: Change in the hint dialog sends Main to the password change dialog
            // instead of the settings form.
            opened = Start(f =>
            {
                if (f is pwForm) Click(f, "btnHint_Click");
                else if (f is pwHintForm) Click(f, "btnChange_Click");
                else f.Close();
            });
            Assert.Equal(new[] { "pwForm", "pwHintForm", "ChgPwForm" }, opened);

            // A Change left from an earlier dialog does not turn a checked password into one.
            Set(Program, "bChgPw", true);
            pwHintForm form = new pwHintForm();
            Click(form, "btnOK_Click", "edtPw", "123456");
            Assert.False(Get<bool>(Program, "bChgPw"));
        }

        [Fact]
        public void ChangePassword_RefusesEachFault_StoresNewAndHint_NextStartTakesIt()
        {
            ChgPwForm form = new ChgPwForm();
            // ok fills all four boxes, clicks OK and returns the single message shown, or null
            // when none appears; the same form is reused, so each call overwrites the previous
            // values.
            Func<string, string, string, string, string> ok = (current, password, confirm, hint) =>
            {
                Get<TextBox>(form, "edtCurPw").Text = current;
                Get<TextBox>(form, "edtNewPw").Text = password;
                Get<TextBox>(form, "edtCfrmNewPw").Text = confirm;
                Get<TextBox>(form, "edtPwHint").Text = hint;
                return Run(() => Click(form, "btnOK_Click")).SingleOrDefault();
            };

            // Each case fills every earlier field validly so exactly one fault is hit, in order:
            // empty current, empty new, empty confirm, wrong current, then a mismatched confirm.
            Assert.Equal("Please input current password!!", ok("", "", "", ""));
            Assert.Equal("Please input new password!!", ok("123456", "", "", ""));
            Assert.Equal("Please input confirm password!!", ok("123456", "654321", "", ""));
            Assert.Equal("Current password incorrect!!", ok("111111", "654321", "654321", ""));
            Assert.Equal("Confirm new password error!!", ok("123456", "654321", "654320", ""));
            KeyPressEventArgs comma = new KeyPressEventArgs(',');
            Call(form, "ChkKeys", form, comma);
            Assert.True(comma.Handled);

            // A valid change closes with OK and rewrites the record as new password, comma, hint;
            // Trim tolerates trailing whitespace.
            Assert.Null(ok("123456", "654321", "654321", "desk"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("654321,desk", File.ReadAllText(PasswordRecord).Trim());

            // Main reads the rewritten record, so the new password now opens the settings form.
            List<string> opened = Start(f =>
            {
                if (f is pwForm) Click(f, "btnPwOk_Click", "edtInpPw", "654321");
                else f.Close();
            });
            Assert.Equal(new[] { "pwForm", "FMRSettingForm" }, opened);
        }

        [Fact]
        public void ChangePassword_WithoutHint_StoresPasswordAndComma()
        {
            ChgPwForm form = new ChgPwForm();
            Get<TextBox>(form, "edtCurPw").Text = "123456";
            Get<TextBox>(form, "edtNewPw").Text = "abc";
            Get<TextBox>(form, "edtCfrmNewPw").Text = "abc";
            // Enter in ChkKeys submits the change just as OK does, with the hint box left empty.
            Call(form, "ChkKeys", form, new KeyPressEventArgs('\r'));

            // Without a hint the separator is still written, giving "abc,", and the hint dialog
            // then loads an empty hint.
            Assert.Equal("abc,", File.ReadAllText(PasswordRecord).Trim());
            pwHintForm hint = new pwHintForm();
            Call(hint, "pwHintForm_Load", hint, EventArgs.Empty);
            Assert.Equal("", Get<TextBox>(hint, "edtPwHint").Text);
        }

        [Fact]
        public void FirstStart_EnableSizeAndOk_WriteTheSettingsAndEnd()
        {
            bool leftOpen = false;
            List<string> shown = new List<string>();
            List<string> opened = Start(f =>
            {
                // Returning here keeps the settings steps below from running on the password
                // dialog.
                if (f is pwForm) { Click(f, "btnPwOk_Click", "edtInpPw", "123456"); return; }
                Get<RadioButton>(f, "radbtn_Enable").Checked = true;
                Click(f, "btnOk_Click", "edtFSize", "4096");
                // OK must close the window; one left open is closed here, so the test fails instead of hanging.
                Timer late = new Timer { Interval = 2000 };
                // leftOpen records whether the form was still visible two seconds after OK;
                // disposing the timer in its own tick makes it fire once.
                late.Tick += delegate { late.Dispose(); if (leftOpen = f.Visible) f.Close(); };
                late.Start();
            }, shown);

            Assert.Equal(new[] { "pwForm", "FMRSettingForm" }, opened);
            Assert.False(leftOpen);
            // OK shows exactly one message, whose text is not fixed here.
            Assert.NotEmpty(shown.Single());
            using (RegistryKey key = Settings())
            {
                Assert.Equal("Enable", key.GetValue("SW"));
                // The typed "4096" is stored as the number 4096.
                Assert.Equal(4096, key.GetValue("Sizelimit"));
            }
        }

        [Fact]
        public void Settings_EnableWritesTheUncheckedDrivesAndTheStartup_DisableClearsThem()
        {
            // Three drives all flagged true; the OS type is set by parsing into the field's own
            // enum type.
            Set(Program, "mrDrv_List", new List<DRV_MR_STATUS> { new DRV_MR_STATUS("C:\\", true), new DRV_MR_STATUS("D:\\", true), new DRV_MR_STATUS("E:\\", true) });
            Set(Program, "OsType", Enum.Parse(Program.GetField("OsType").FieldType, "WINXP"));
            // Building and disposing a form on a first start writes the defaults: mDrive None,
            // Sizelimit 0, SW Disable.
            new FMRSettingForm().Dispose();
            using (RegistryKey key = Settings())
            {
                Assert.Equal("None", key.GetValue("mDrive"));
                Assert.Equal(0, key.GetValue("Sizelimit"));
                Assert.Equal("Disable", key.GetValue("SW"));
                // mDrive lists names each followed by a comma; seeding D:\ makes the next form
                // show D unchecked and C and E checked, so the listed drives are the unchecked
                // ones.
                key.SetValue("mDrive", "D:\\,");
            }

            FMRSettingForm form = new FMRSettingForm();
            CheckedListBox drives = Get<CheckedListBox>(form, "chklstbxDrive");
            Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(drives.GetItemChecked));
            // After checking D and unchecking E, enabling stores only E:\ in mDrive.
            drives.SetItemChecked(1, true);
            drives.SetItemChecked(2, false);
            Get<RadioButton>(form, "radbtn_Enable").Checked = true;
            // An empty size refuses OK with a message and leaves SW at Disable.
            Get<TextBox>(form, "edtFSize").Text = "";
            Assert.Equal("Please input file size limit!!", Run(() => Click(form, "btnOk_Click")).Single());
            Assert.Equal("Disable", Settings().GetValue("SW"));
            Get<TextBox>(form, "edtFSize").Text = "1024";
            // With a size, OK writes the settings and the startup value, yet still shows one
            // message.
            string failedStart = Run(() => Click(form, "btnOk_Click")).Single();

            Assert.NotEmpty(failedStart);
            using (RegistryKey key = Settings())
            {
                Assert.Equal("E:\\,", key.GetValue("mDrive"));
                Assert.Equal(1024, key.GetValue("Sizelimit"));
                Assert.Equal("Enable", key.GetValue("SW"));
            }
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(RunKey))
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "FMR.exe", run.GetValue("FMR"));

            form = new FMRSettingForm();
            // Disable writes mDrive back to None, shows no message and removes the startup value.
            Get<RadioButton>(form, "radbtn_Disable").Checked = true;
            Assert.Empty(Run(() => Click(form, "btnOk_Click")));
            using (RegistryKey key = Settings())
            {
                Assert.Equal("None", key.GetValue("mDrive"));
                Assert.Equal("Disable", key.GetValue("SW"));
            }
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(RunKey))
                Assert.Null(run.GetValue("FMR"));
        }

        [Fact]
        public void DeviceChange_AddsArrivedDrives_AndDropsRemovedOnes()
        {
            Set(Program, "mrDrv_List", new List<DRV_MR_STATUS> { new DRV_MR_STATUS("Q:\\", true) });
            new FMRSettingForm().Dispose();
            using (RegistryKey key = Settings())
                key.SetValue("mDrive", "Q:\\,");
            FMRSettingForm form = new FMRSettingForm();
            CheckedListBox drives = Get<CheckedListBox>(form, "chklstbxDrive");
            // The present fixed and removable drives are what the arrival code is expected to add;
            // Q:\ is assumed not to be among them.
            string[] present = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable)
                .Select(d => d.Name).ToArray();
            // change builds a message for the form's handle with the given event code in WParam.
            Func<int, object[]> change = e => new object[] { Message.Create(form.Handle, 0x0219, new IntPtr(e), IntPtr.Zero) };

            // The first code adds every present drive: the list shows Q:\ plus them sorted, and
            // each is appended to mDrive after Q:\ in discovery order.
            Call(form, "WndProc", change(0x8000));
            Assert.Equal(new[] { "Q:\\" }.Concat(present).OrderBy(d => d), drives.Items.Cast<string>());
            Assert.Equal("Q:\\," + string.Concat(present.Select(d => d + ",")), Settings().GetValue("mDrive"));

            // The second code drops drives that are no longer present: Q:\ leaves the list box,
            // mrDrv_List and mDrive, while the present drives stay.
            Call(form, "WndProc", change(0x8004));
            Assert.Equal(present, drives.Items.Cast<string>());
            Assert.Equal(present, Get<List<DRV_MR_STATUS>>(Program, "mrDrv_List").Select(d => d.drvName));
            Assert.Equal(string.Concat(present.Select(d => d + ",")), Settings().GetValue("mDrive"));
        }
    }
}
