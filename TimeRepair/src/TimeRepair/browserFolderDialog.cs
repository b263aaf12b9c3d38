/*
 * Wraps the folder picker nested in FolderNameEditor, reachable only from a subclass, so the user
 * can choose a target folder; the chosen path is read from Path after the dialog closes.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TimeRepair
{
    class BrowserFolderDialog : FolderNameEditor
    {
        FolderBrowser fDialog = new FolderNameEditor.FolderBrowser();

        public BrowserFolderDialog()
        {

        }

        public DialogResult DisplayDialog(string description)
        {
            fDialog.Description = description;
            return fDialog.ShowDialog();
        }

        public DialogResult DisplayDialog()
        {
            return DisplayDialog("Select the place where you want to copy file(s) or directory(s). Then click the Ok button.");
        }

        public string Path
        {
            get
            {
                // Read this only after DisplayDialog returns OK.
                return fDialog.DirectoryPath;
            }
        }

        ~BrowserFolderDialog()
        {
            fDialog.Dispose();
        }
    }
}
