/*
 * Runs the settings program as a chain of modal dialogs that share state through Program's static
 * fields. Main reads bShowHint and bChgPw only after the password dialog has closed, so whatever
 * sets them while that dialog is open picks the next step. OsType and mrDrv_List are filled by
 * static initializers, which run before Main starts, so both are ready before the first dialog
 * opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SrdUI
{
    /// <summary>
    /// Modes of BPassDll's GBTBIOSPASSW that the forms pass.
    /// </summary>
    public enum GBTBIOSPASSW
    {
        CHGPW = 1,
        CHECK = 3,
    }

    /// <summary>
    /// One drive of the recorder's list and whether it is monitored.
    /// </summary>
    public class DRV_MR_STATUS
    {
        public string drvName;
        public bool IsChecked;

        public DRV_MR_STATUS(string name, bool isChecked)
        {
            drvName = name;
            IsChecked = isChecked;
        }
    }

    static class Program
    {
        /// <summary>
        /// When true, Main returns right after the change-password dialog, whatever that dialog
        /// returns, so the settings form is never opened in the same run.
        /// </summary>
        public static bool bChgPw;
        public static bool bShowHint;
        public static string CurrentPath = AppDomain.CurrentDomain.BaseDirectory;
        public static OSTYPE OsType = GetOsType();
        public static List<DRV_MR_STATUS> mrDrv_List = GetDriveList();

        /// <summary>
        /// The StringBuilder is marshalled as a writable buffer, so the DLL can fill pDataBuffer in
        /// place; nSel picks the mode.
        /// </summary>
        [DllImport("BPassDll.dll", EntryPoint = "GBTBIOSPASSW")]
        public static extern int pfGBTBIOSPASSW(StringBuilder pDataBuffer, int nSel);

        /// <summary>
        /// The password dialog comes first. Hint and Change lead to their dialogs; a verified
        /// password opens the settings. Cancel anywhere ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (new pwForm().ShowDialog() != DialogResult.OK)
                return;
            if (bShowHint && new pwHintForm().ShowDialog() != DialogResult.OK)
                return;
            if (bChgPw)
            {
                new ChgPwForm().ShowDialog();
                return;
            }
            new FMRSettingForm().ShowDialog();
        }

        /// <summary>
        /// Compares major and minor version: 5.0, 5.1 and 6.1 map to one type each, 6.0 splits on
        /// 64-bit, and any other pair, such as 5.2, gives UNKNOW.
        /// </summary>
        private static OSTYPE GetOsType()
        {
            Version version = Environment.OSVersion.Version;

            if (version.Major == 5 && version.Minor == 0)
                return OSTYPE.WIN2K;
            if (version.Major == 5 && version.Minor == 1)
                return OSTYPE.WINXP;
            if (version.Major == 6 && version.Minor == 0)
                return Environment.Is64BitOperatingSystem ? OSTYPE.VISTA64 : OSTYPE.VISTA32;
            if (version.Major == 6 && version.Minor == 1)
                return OSTYPE.WIN7;
            return OSTYPE.UNKNOW;
        }

        /// <summary>
        /// Every fixed or removable drive except A:\ is listed as monitored; for example A:\
        /// removable, C:\ fixed and D:\ CD-ROM give just C:\.
        /// </summary>
        private static List<DRV_MR_STATUS> GetDriveList()
        {
            List<DRV_MR_STATUS> list = new List<DRV_MR_STATUS>();

            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.Name == "A:\\") continue;
                if (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable)
                    list.Add(new DRV_MR_STATUS(d.Name, true));
            }
            return list;
        }
    }
}
