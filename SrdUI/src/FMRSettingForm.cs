/*
 * Dialog for a drive check list, a file size limit and an Enable/Disable switch, all kept as the
 * mDrive, Sizelimit and SW values under HKCU\Software\SRD. The constructor reads those values and
 * fills the list from Program.mrDrv_List, unchecking any drive named in mDrive. btnOk_Click writes
 * them back only when the chosen switch differs from the stored one, then calls SetFMRKey or
 * DelFMRKey to add or remove the FMR startup value under HKLM. While the dialog is open, WndProc
 * keeps the list, Program.mrDrv_List and mDrive in step as drives appear or disappear. The code
 * writes mDrive either as comma-terminated drive roots such as "C:\,D:\," or as "None".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

using SrdUI.Win32;

namespace SrdUI
{
    public partial class FMRSettingForm : Form
    {
        /// <summary>
        /// Bare name until the constructor prefixes the path; started right after enabling, and
        /// written to the Run value on XP.
        /// </summary>
        string FMRFile = "FMR.exe";
        /// <summary>
        /// Written to RunOnce on Vista instead of FMR.exe; this form never starts it directly.
        /// </summary>
        string RunFMR = "RunFMR.exe";
        /// <summary>
        /// Stays null when the registry key had to be created, which makes the unchecking pass
        /// below do nothing.
        /// </summary>
        string strMonitorDrive;
        /// <summary>
        /// Switch state read at construction; btnOk_Click compares the radio buttons against it to
        /// decide whether anything is written at all.
        /// </summary>
        string strSw;
        /// <summary>
        /// Stays 0 when the key is created, so the size box then shows "0".
        /// </summary>
        int nFSizeLimit;

        public FMRSettingForm()
        {
            InitializeComponent();

            // Insert at index 0 prefixes Program.CurrentPath, so a CurrentPath of "C:\App\" turns
            // "FMR.exe" into "C:\App\FMR.exe".
            FMRFile = FMRFile.Insert(0, Program.CurrentPath);
            RunFMR = RunFMR.Insert(0, Program.CurrentPath);

            RegistryKey rkey = Registry.CurrentUser;
            rkey = rkey.OpenSubKey("Software\\SRD", true);
            // A missing key is created with defaults; strSw takes the SW default written there,
            // and strMonitorDrive stays null below.
            if (rkey == null)
            {
                rkey = Registry.CurrentUser;
                rkey = rkey.CreateSubKey("Software\\SRD", RegistryKeyPermissionCheck.ReadWriteSubTree);
                rkey.SetValue("mDrive", "None", RegistryValueKind.String);
                rkey.SetValue("Sizelimit", 0, RegistryValueKind.DWord);
                rkey.SetValue("SW", "Disable", RegistryValueKind.String);
                strSw = "Disable";
                rkey.Flush();
                rkey.Close();
            }
            else
            {
                // The GetValue defaults cover a key that exists but lacks a value; Sizelimit must
                // be stored as a DWord for the int cast to succeed.
                strMonitorDrive = (string)rkey.GetValue("mDrive", "None");
                nFSizeLimit = (int)rkey.GetValue("Sizelimit", 0);
                strSw = (string)rkey.GetValue("SW", "Disable");

                rkey.Flush();
                rkey.Close();
            }

            // Because the list box is Sorted, item indices need not follow mrDrv_List order, so
            // all later code in this form matches drives by their text, not by index.
            foreach (DRV_MR_STATUS item in Program.mrDrv_List)
            {
                if (item.IsChecked)
                {
                    chklstbxDrive.Items.Add(item.drvName, true);
                }
                else
                {
                    chklstbxDrive.Items.Add(item.drvName, false);
                }
            }

            // mDrive overrides IsChecked: with mDrive "D:\,E:\," both D:\ and E:\ end up unchecked
            // even if mrDrv_List marks them checked. Matching is by substring.
            for (int i=0; i < chklstbxDrive.Items.Count; i++ )
            {
                string drv = chklstbxDrive.GetItemText(chklstbxDrive.Items[i]);
                if (strMonitorDrive != null)
                {
                    if (strMonitorDrive.Contains(drv) && chklstbxDrive.GetItemChecked(i))
                    {
                        chklstbxDrive.SetItemChecked(i, false);
                    }
                }
            }

            edtFSize.Text = nFSizeLimit.ToString();
            if (strSw == "Enable")
            {
                radbtn_Enable.Checked = true;
            }
            else
            {
                radbtn_Disable.Checked = true;
            }

        }

        /// <summary>
        /// Registers FMR to start with Windows: on XP the FMR value under Run points at FMR.exe, on
        /// 32- or 64-bit Vista the same value under RunOnce points at RunFMR.exe, and other OS
        /// types write nothing. Failures only produce a message box, so the caller carries on
        /// either way.
        /// </summary>
        public void SetFMRKey()
        {
            RegistryKey rkey = Registry.LocalMachine;

            if (Program.OsType == OSTYPE.WINXP)
            {
                rkey = rkey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rkey == null)
                {
                    MessageBox.Show("Open Run key fail!!","Open key",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    try
                    {
                        rkey.SetValue("FMR", FMRFile);
                        rkey.Flush();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                // The XP path closes the key and returns here, so the Vista check below is not
                // reached.
                rkey.Close();
                return;

            }

            if (Program.OsType == OSTYPE.VISTA32 || Program.OsType == OSTYPE.VISTA64)
            {
                rkey = rkey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
                if (rkey == null)
                {
                    MessageBox.Show("Open RunOnce key fail!!", "Open key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    try
                    {
                        rkey.SetValue("FMR", RunFMR);
                        rkey.Flush();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                rkey.Close();
             }
        }
        /// <summary>
        /// Removes the FMR value from the key SetFMRKey picks for the same OS type. DeleteValue
        /// throws when the value is absent, so a missing entry shows up as a message box rather
        /// than an exception.
        /// </summary>
        public void DelFMRKey()
        {
            RegistryKey rkey = Registry.LocalMachine;

            if (Program.OsType == OSTYPE.WINXP)
            {
                rkey = rkey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rkey == null)
                {
                    MessageBox.Show("Open Run key fail!!", "Delete key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    try
                    {
                        rkey.DeleteValue("FMR");
                        rkey.Flush();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                rkey.Close();
                return;
            }
            if (Program.OsType == OSTYPE.VISTA32 || Program.OsType == OSTYPE.VISTA64)
            {
                rkey = rkey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
                if (rkey == null)
                {
                    MessageBox.Show("Open RunOnce key fail!!", "Open key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    try
                    {
                        rkey.DeleteValue("FMR");
                        rkey.Flush();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                rkey.Close();
            }

        }

        /// <summary>
        /// Writes settings only on a transition: Enable chosen while the stored switch is Disable,
        /// or Disable chosen while it is Enable. If the choice matches strSw, the drive list and
        /// size box are ignored and the dialog just closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string drvMon="";
            string drv="";

            RegistryKey rkey = Registry.CurrentUser;
            rkey = rkey.OpenSubKey("Software\\SRD", true);
            if (rkey == null)
            {
                MessageBox.Show("FMR Setting fail!!","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Read fresh from the registry rather than from strMonitorDrive, so drives that
            // WndProc added since construction are kept.
            drvMon = (string)rkey.GetValue("mDrive", "None");

            if (radbtn_Enable.Checked && strSw == "Disable")
            {
                // Unchecked drives are appended to mDrive and checked ones removed. Example: from
                // "None" with C:\ unchecked and D:\ checked, C:\ gives "C:\," and D:\ changes
                // nothing because IndexOf returns -1.
                for (int i = 0; i < chklstbxDrive.Items.Count; i++)
                {
                    if (!chklstbxDrive.GetItemChecked(i))
                    {
                        drv = chklstbxDrive.GetItemText(chklstbxDrive.Items[i]);
                        if (drvMon == "None") drvMon = drv + ",";
                        else
                        {
                            if (!drvMon.Contains(drv)) drvMon = drvMon + drv + ",";
                        }

                    }
                    else
                    {
                        int index = 0;
                        drv = chklstbxDrive.GetItemText(chklstbxDrive.Items[i]);
                        index = drvMon.IndexOf(drv);
                        if (index != -1)
                        {
                            // Length 4 is a three-character root such as "D:\" plus its comma:
                            // "D:\,E:\," with D:\ checked becomes "E:\,". An emptied string goes
                            // back to "None".
                            drvMon = drvMon.Remove(index, 4);
                            if (drvMon.Length == 0) drvMon = "None";
                        }
                    }

                }

                // A size that is not a number is refused before anything is written.
                int sizeLimit;
                if (!int.TryParse(edtFSize.Text, out sizeLimit))
                {
                    MessageBox.Show("Please input file size limit!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Nothing has been written yet and DialogResult stays unset, so the dialog
                    // remains open for the user to correct the size.
                    rkey.Close();
                    return;
                }
                // Size, drive list and switch are all written before the startup value is
                // registered and FMR is started.
                rkey.SetValue("Sizelimit", sizeLimit, RegistryValueKind.DWord);
                rkey.SetValue("mDrive", drvMon, RegistryValueKind.String);
                rkey.SetValue("SW", "Enable", RegistryValueKind.String);

                this.SetFMRKey();

                try
                {
                     // A start failure is only shown; it does not undo the registry writes or the
                     // startup value.
                     System.Diagnostics.Process.Start(FMRFile);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (radbtn_Disable.Checked && strSw == "Enable")
            {
                // Disabling resets the drive list to "None" but leaves Sizelimit as it was.
                rkey.SetValue("mDrive", "None", RegistryValueKind.String);
                rkey.SetValue("SW", "Disable", RegistryValueKind.String);

                this.DelFMRKey();

            }
            // Reached after either transition and also when nothing changed.
            rkey.Flush();
            rkey.Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the check list, Program.mrDrv_List and mDrive in step with drives that appear or
        /// disappear while this dialog is open; messages other than WM_DEVICECHANGE go to
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            string drv="";
            string drvArr=null;
            int i;

            Msgs msg = (Msgs)m.Msg;

            if (msg == Msgs.WM_DEVICECHANGE)
            {
                // For this wParam value, each drive from DriveInfo.GetDrives that is not yet
                // listed is added.
                if (m.WParam.ToInt32() == 0x8000)
                {

                    DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                    foreach (DriveInfo d in drives)
                    {

                        Boolean isExisted = false;
                        // A:\ is skipped, so it is never added.
                        if (d.Name == "A:\\") continue;

                        for (i = 0; i < chklstbxDrive.Items.Count; i++) // check drive exist ? 
                        {
                            drv = chklstbxDrive.GetItemText(chklstbxDrive.Items[i]);
                            if (d.Name == drv)
                            {
                                isExisted = true;
                                break;

                            }
                        }

                        if (!isExisted)
                        {
                            // Only fixed and removable drives are added. A new drive goes into
                            // mDrive and is listed unchecked, which matches the constructor's rule
                            // that drives named in mDrive are shown unchecked.
                            if (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable)
                            {
                                RegistryKey rkey = Registry.CurrentUser;
                                rkey = rkey.OpenSubKey("Software\\SRD", true);
                                if (rkey == null) MessageBox.Show("Read SRD key fail!!(1)", "FMRSettingForm", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                drvArr = (string)rkey.GetValue("mDrive", "None");
                                if (drvArr == "None") drvArr = d.Name + ',';
                                else
                                {
                                    if (!drvArr.Contains(d.Name)) drvArr = drvArr + d.Name + ',';
                                }
                                rkey.SetValue("mDrive", drvArr);

                                rkey.Flush();
                                rkey.Close();

                                DRV_MR_STATUS newMr = new DRV_MR_STATUS(d.Name, false);
                                Program.mrDrv_List.Add(newMr);

                                chklstbxDrive.Items.Add(d.Name,false);
                            }
                        }
                    }
                }

                // For this wParam value, listed drives that GetDrives no longer reports are
                // removed.
                if (m.WParam.ToInt32() == 0x8004)
                {
                    DriveInfo[] driveInfo = System.IO.DriveInfo.GetDrives();
                    // Removing an item shifts the later indices, so after each removal the scan
                    // restarts from index 0; the loop ends after a full pass that removes nothing.
                    while (true)
                    {
                        Boolean isRemoved = false;

                        for (i = 0; i < chklstbxDrive.Items.Count; i++) // check drive exist ? 
                        {
                            Boolean isExisted = false;

                            drv = chklstbxDrive.GetItemText(chklstbxDrive.Items[i]);
                            foreach (DriveInfo d in driveInfo)
                            {
                                // CD-ROM drives are ignored while matching, so a listed drive that
                                // now reports as a CD-ROM counts as gone.
                                if (d.DriveType == DriveType.CDRom) continue;

                                if (drv == d.Name)
                                {
                                    isExisted = true;
                                    break;
                                }
                            }

                            if (!isExisted)
                            {
                                // The break after Remove matters: continuing a foreach over a List
                                // after changing it throws InvalidOperationException.
                                foreach (DRV_MR_STATUS drvMr in Program.mrDrv_List)
                                {
                                    if (drvMr.drvName == drv)
                                    {
                                        Program.mrDrv_List.Remove(drvMr);
                                        break;
                                    }
                                }

                                RegistryKey rkey = Registry.CurrentUser;
                                rkey = rkey.OpenSubKey("Software\\SRD", true);
                                if (rkey == null) MessageBox.Show("Read SRD key fail!!(2)", "FMRSettingForm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                drvArr = (string)rkey.GetValue("mDrive", "None");
                                if (drvArr != "None")
                                {
                                    int index = drvArr.IndexOf(drv);
                                    // Example: "C:\,D:\," without D:\ becomes "C:\,". An empty
                                    // result is stored as "None".
                                    if (index != -1) drvArr = drvArr.Remove(index, 4);
                                    if (drvArr.Length > 0)
                                    {
                                        rkey.SetValue("mDrive", drvArr);
                                    }
                                    else rkey.SetValue("mDrive", "None");

                                }
                                rkey.Flush();
                                rkey.Close();

                                // Removing the item by value drops the entry found at index i,
                                // since each drive appears only once in the list.
                                chklstbxDrive.Items.Remove(chklstbxDrive.Items[i]);
                                isRemoved = true;
                                break;

                            }
                        }
                        if (!isRemoved) break;
                    }

                    return;
                }
            }
            else
            {
                base.WndProc(ref m);
            }

        }
    }
}
