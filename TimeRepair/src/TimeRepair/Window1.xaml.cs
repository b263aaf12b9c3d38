/*
 * Lets the user browse the shadow copies that WMI reports and copy files out of them. On load each
 * shadow copy becomes a root tree item whose Tag carries the path to read and the shadow's device
 * object, and every child item passes that device object down. Folders are read only when an item
 * is first expanded, selecting an item fills FileList straight from disk, and Copy_Click gathers
 * the chosen entries and writes them under a folder the user picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using SmartRecovery;
using Forms = System.Windows.Forms;

namespace TimeRepair
{
    /// <summary>
    /// The restore window: the restore points and their folders in a tree, the chosen folder's
    /// files in a list, and Copy to take chosen files and folders out.
    /// </summary>
    public partial class Window1 : Window
    {
        private ErrMessageShow m_msg = new ErrMessageShow();

        public Window1()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both dialogs are modal, so the restore points are read only after each has closed;
            // nothing they return is used here.
            new SRFilterWindow(false).ShowDialog();
            new SearchWnd().ShowDialog();

            List<SNAPSHOTINFO> snapshots = ReadRestorePoints();
            // With no shadow copy at all the window closes right after the message.
            if (snapshots.Count == 0)
            {
                m_msg.MessageBoxShow(m_msg.SR_NONE_RESTOREPOINT);
                Close();
                return;
            }

            // A restore point's header ends in ")" so that it gets the drive icon.
            foreach (SNAPSHOTINFO snapshot in snapshots)
                FolderTree.Items.Add(NewFolderItem(DateTime.FromFileTime(snapshot.SnapshotTime) + " (" + snapshot.VolumeName + ")",
                    snapshot.DevObject + "\\", snapshot.DevObject));
        }

        /// <summary>
        /// Each Win32_ShadowCopy result becomes one SNAPSHOTINFO; InstallDate arrives as a DMTF
        /// datetime string and is turned into a FILETIME count so that Window_Loaded can show it
        /// with DateTime.FromFileTime.
        /// </summary>
        private static List<SNAPSHOTINFO> ReadRestorePoints()
        {
            List<SNAPSHOTINFO> snapshots = new List<SNAPSHOTINFO>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ShadowCopy");

            foreach (ManagementObject shadow in searcher.Get())
            {
                SNAPSHOTINFO info = new SNAPSHOTINFO();
                info.SnapshotID = (string)shadow["ID"];
                info.VolumeName = (string)shadow["VolumeName"];
                info.SnapshotTime = ManagementDateTimeConverter.ToDateTime((string)shadow["InstallDate"]).ToFileTime();
                info.Description = (string)shadow["Description"];
                info.HaveDescp = !String.IsNullOrEmpty(info.Description);
                info.DevObject = (string)shadow["DeviceObject"];
                snapshots.Add(info);
            }
            return snapshots;
        }

        /// <summary>
        /// Tag holds the folder's path and its restore point's device object. A placeholder child
        /// makes the item expandable until its folders are read.
        /// </summary>
        private static TreeViewItem NewFolderItem(string header, string path, string shadowDevice)
        {
            TreeViewItem item = new TreeViewItem();
            item.Header = header;
            item.Tag = new string[] { path, shadowDevice };
            // A string child, not a TreeViewItem, is how FolderTree_Expanded tells an unread item
            // from one already filled.
            item.Items.Add("...");
            return item;
        }

        private void FolderTree_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanded is a routed event that bubbles up from nested items, so OriginalSource, not
            // sender, is the item actually opened.
            TreeViewItem item = (TreeViewItem)e.OriginalSource;
            string[] tag = (string[])item.Tag;

            // Only an item whose sole child is still the placeholder string is filled, so each
            // folder is read at most once; for example a filled item with one subfolder has Count
            // 1, but its child is a TreeViewItem, so it is skipped.
            if (item.Items.Count != 1 || !(item.Items[0] is string))
                return;
            item.Items.Clear();
            foreach (string folder in Directory.GetDirectories(tag[0]))
                item.Items.Add(NewFolderItem(Path.GetFileName(folder), folder, tag[1]));
        }

        /// <summary>
        /// Rebuilds the list on every selection: subfolders first with an empty size, then files
        /// with their length in bytes, all carrying tag[1] so a later copy knows its shadow.
        /// </summary>
        private void FolderTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = (TreeViewItem)FolderTree.SelectedItem;
            string[] tag = (string[])item.Tag;

            FileList.Items.Clear();
            foreach (string folder in Directory.GetDirectories(tag[0]))
                FileList.Items.Add(new sdFILEINFO(Path.GetFileName(folder), folder,
                    Directory.GetLastWriteTime(folder).ToString(), "", tag[1], IconType.FOLDER));
            foreach (string file in Directory.GetFiles(tag[0]))
            {
                FileInfo info = new FileInfo(file);
                FileList.Items.Add(new sdFILEINFO(info.Name, file, info.LastWriteTime.ToString(),
                    info.Length.ToString(), tag[1], IconType.OTHERS));
            }
        }

        /// <summary>
        /// Copies the chosen files and folders, or the chosen tree folder when none is chosen; a
        /// restore point's root is refused, and RECYCLER and Documents and Settings are skipped.
        /// </summary>
        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            List<sdFILEINFO> chosen = new List<sdFILEINFO>();
            TreeViewItem folder = (TreeViewItem)FolderTree.SelectedItem;

            foreach (sdFILEINFO file in FileList.SelectedItems)
                chosen.Add(file);
            if (chosen.Count == 0 && folder != null)
            {
                // A root item's Parent is the TreeView itself, which is how a whole restore point
                // is told apart from a folder inside one.
                if (folder.Parent == FolderTree)
                {
                    m_msg.MessageBoxShow(m_msg.SR_COPY_DENIED);
                    return;
                }
                string[] tag = (string[])folder.Tag;
                // Path.GetFileName gives the folder's last segment, the name the copy gets under
                // the chosen target.
                chosen.Add(new sdFILEINFO(Path.GetFileName(tag[0]), tag[0], "", "", tag[1], IconType.FOLDER));
            }
            if (chosen.Count == 0)
                return;

            BrowserFolderDialog dialog = new BrowserFolderDialog();
            if (dialog.DisplayDialog() != Forms.DialogResult.OK)
                return;

            // Any exception ends the loop at that entry: what was copied before it stays, and the
            // failure message is shown instead of the success one.
            try
            {
                foreach (sdFILEINFO file in chosen)
                {
                    // Each entry lands directly under the chosen folder by its own name, and an
                    // existing file of that name is overwritten.
                    string target = Path.Combine(dialog.Path, file.Name);
                    if (!file.IsFolder)
                        File.Copy(file.FullPath, target, true);
                    else if (file.Name == "RECYCLER" || file.Name == "Documents and Settings")
                        m_msg.MessageBoxShow(m_msg.SR_COPY_SECURE_FOLDER, m_msg.SR_WARNING_TITLE);
                    else
                        CopyFolder(file.FullPath, target);
                }
            }
            catch (Exception)
            {
                m_msg.MessageBoxShow(m_msg.SR_COPY_FAILED);
                return;
            }
            m_msg.MessageBoxInfoShow(m_msg.SR_COPY_SUCCESSED);
        }

        /// <summary>
        /// Copies depth-first: the target folder is created, doing nothing if it exists, then its
        /// files are copied with overwrite, then each subfolder the same way; any error propagates
        /// to Copy_Click's catch.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }
    }
}
