/*
 * Declares the shell and GDI imports used to read screen capabilities through a device context and
 * to get a path's attributes and shell icon.
 */
using System;
using System.Runtime.InteropServices;

namespace TimeRepair
{
    /// <summary>
    /// The two fixed-size strings match the native buffers of 260 and 80 characters, so
    /// Marshal.SizeOf of this struct is the cbFileInfo that SHGetFileInfo expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        /// <summary>
        /// Filled only when SHGFI_ICON is asked for; the caller then owns the icon and must free it
        /// with DestroyIcon.
        /// </summary>
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    /// <summary>
    /// The Win32 calls that CDPI and sdFILEINFO make.
    /// </summary>
    public static class Win32
    {
        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_SMALLICON = 0x1;
        /// <summary>
        /// With this flag SHGetFileInfo works from dwFileAttributes instead of the disk, so a path
        /// that does not exist still gets an icon.
        /// </summary>
        public const uint SHGFI_USEFILEATTRIBUTES = 0x10;

        public const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
        public const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        public const uint INVALID_FILE_ATTRIBUTES = 0xFFFFFFFF;

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetFileAttributes(string lpFileName);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);
    }
}
