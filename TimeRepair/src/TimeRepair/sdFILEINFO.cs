/*
 * Holds one file or folder entry for a list and picks its small icon. Each constructor with an
 * IconType, and Init, stores the text fields and then calls GetIconImg. GetIconImg gives folders a
 * shared image and reuses a bitmap cached per extension in a static dictionary. Otherwise it asks
 * the shell for an icon by the item's real path, by its extension alone, or through the shadow
 * device, then turns it into a PNG-backed BitmapImage and caches it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;

namespace TimeRepair
{
    class sdFILEINFO
    {
        /// <summary>
        /// Loaded once from the application resources and shared by every folder entry.
        /// </summary>
        private static BitmapImage folderImg = new BitmapImage(new Uri("pack://application:,,,/Images/folder.png"));
        /// <summary>
        /// Keyed by extension text with the default case-sensitive comparer, so "TXT" and "txt" get
        /// separate entries.
        /// </summary>
        private static Dictionary<string, BitmapImage> DicIcon = new Dictionary<string, BitmapImage>();

        public sdFILEINFO()
        {
            this.strName = "";
            this.strFullPath = "";
            this.strModifyDate = "";
            this.strSize = "";
            isFolder = false;
        }

        /// <summary>
        /// strShadowDevice stays null here, so a name with no usable extension whose path does not
        /// exist ends up with no image.
        /// </summary>
        public sdFILEINFO(string name, string fullpath, string modifydate, string size, IconType icntype)
        {
            this.strName = name;
            this.strFullPath = fullpath;
            this.strModifyDate = modifydate;
            this.strSize = size;
            GetIconImg(icntype);
        }

        public sdFILEINFO(string name, string fullpath, string modifydate, string size, string shadowdevice, IconType icntype)
        {
            this.strName = name;
            this.strFullPath = fullpath;
            this.strModifyDate = modifydate;
            this.strSize = size;
            this.strShadowDevice = shadowdevice;
            GetIconImg(icntype);
        }

        public void Init (string name, string fullpath, string modifydate, string size, string shadowdevice, IconType icntype)
        {
            this.strName = name;
            this.strFullPath = fullpath;
            this.strModifyDate = modifydate;
            this.strSize = size;
            this.strShadowDevice = shadowdevice;
            GetIconImg(icntype);
        }

        public string Name
        {
            get { return this.strName; }
            set { this.strName = value; }
        }

        public string FullPath
        {
            get { return this.strFullPath; }
            set { this.strFullPath = value; }
        }

        public string ModifyDate
        {
            get { return this.strModifyDate; }
            set { this.strModifyDate = value; }
        }
        public string Size
        {
            get { return this.strSize; }
            set { this.strSize = value; }
        }

        public string ShadowDevice
        {
            get { return this.strShadowDevice; }
            set { this.strShadowDevice = value; }
        }

        private string strName;
        private string strFullPath;
        private string strModifyDate;
        private string strSize;
        private string strShadowDevice;
        /// <summary>
        /// Stays null when no icon could be produced.
        /// </summary>
        private BitmapImage m_bmpImage;
        private bool isFolder;
        public BitmapImage BmpImg
        {
            get { return this.m_bmpImage; }
        }

        public void GetIconImg(IconType icntype)
        {
            int extidx = 0;
            string extension;
            string tmp_str;
            bool bSearched = false;
            bool bFile = false;
            bool bDir = false;

            if (icntype == IconType.FOLDER)
            {
                m_bmpImage = folderImg;
                isFolder = true;
                return;
            }


            // With no dot, LastIndexOf gives -1 and Substring(0) keeps the whole name. For
            // example, "report.txt" gives 6 and "txt", while "README" gives -1 and "README".
            extidx = strName.LastIndexOf('.');
            extension = strName.Substring(extidx + 1);

            // TryGetValue also writes m_bmpImage on a miss, leaving it null until an image is
            // assigned below.
            bSearched = DicIcon.TryGetValue(extension, out this.m_bmpImage);
            if (bSearched)
                return;

            System.Drawing.Icon sysicon = null;
            SHFILEINFO shfi = new SHFILEINFO();

            //
            // look for file, folder in external disk
            // 
            bFile = File.Exists(this.strFullPath);
            bDir = Directory.Exists(this.strFullPath);
            // An existing item is queried by its own path, so the shell reads the actual item.
            if (bFile || bDir)
            {
                Win32.SHGetFileInfo(this.strFullPath, 0, ref shfi, (uint)Marshal.SizeOf(shfi),
                        Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
            }
            else if (extidx > 0)
            {
                // This keeps the dot, for example ".txt". With SHGFI_USEFILEATTRIBUTES the file
                // need not exist. extidx > 0 excludes names with no dot and names such as
                // ".profile".
                tmp_str = strName.Substring(extidx);

                Win32.SHGetFileInfo(tmp_str, 0, ref shfi, (uint)Marshal.SizeOf(shfi),
                        Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON | Win32.SHGFI_USEFILEATTRIBUTES);
            }
            else    // look for file in Shadow device
            {
                long dwAttrs = 0, dwFolder = 0;

                if (string.IsNullOrEmpty(strShadowDevice))
                    return;

                tmp_str = strShadowDevice + "\\" + strName;

                // A name that is not found there has invalid attributes and is no folder.
                dwAttrs = Win32.GetFileAttributes(tmp_str);
                // A failed lookup returns all bits set, which would look like a directory, so it
                // is mapped to 0 first.
                dwFolder = (dwAttrs == Win32.INVALID_FILE_ATTRIBUTES) ? 0 : dwAttrs & Win32.FILE_ATTRIBUTE_DIRECTORY;

                if (dwFolder > 0)
                {
                    m_bmpImage = folderImg;
                    this.isFolder = true;
                    return;
                }

                shfi.dwAttributes = Win32.FILE_ATTRIBUTE_NORMAL;

                // Asks for an icon from attributes alone with an empty path.
                Win32.SHGetFileInfo("", 0, ref shfi, (uint)Marshal.SizeOf(shfi),
                                    Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON | Win32.SHGFI_USEFILEATTRIBUTES);
            }


            try
            {
                // If the shell returned no handle, FromHandle throws. The method then returns with
                // m_bmpImage still null and nothing cached.
                sysicon = System.Drawing.Icon.FromHandle(shfi.hIcon);
            }
            catch
            {
                sysicon = null;
                return;
            }
            
            System.Drawing.Bitmap Image = sysicon.ToBitmap();
            MemoryStream iconStream = new MemoryStream();

            Image.Save(iconStream, System.Drawing.Imaging.ImageFormat.Png);
            this.m_bmpImage = new BitmapImage();

            this.m_bmpImage.BeginInit();
            // Save leaves the stream at its end. Without rewinding, the decoder would find no
            // data.
            iconStream.Seek(0, SeekOrigin.Begin);
            this.m_bmpImage.StreamSource = iconStream;
            this.m_bmpImage.EndInit();
            // The icon is cached under the extension even when it came from a real item's own
            // path, so later names with that extension get the same image.
            DicIcon.Add(extension, m_bmpImage);

            this.isFolder = false;

            // The icon from FromHandle does not own the handle, so it is released here after the
            // bitmap has been copied out.
            TimeRepair.Win32.DestroyIcon(shfi.hIcon);
        }


        public bool IsFolder
        {
            get { return isFolder; }
        }
    }
}
