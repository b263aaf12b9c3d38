/*
 * Reads and writes key=value entries under [section] headers of one text file through the Windows
 * profile-string API; the file path is a field, so one instance can be pointed at several files in
 * turn.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace IniAccess
{
    #region ini操作方式
    public class IniFile		//ini身讀取方式
    {
        public string path;	//ini檔路徑

        [DllImport("kernel32")]//系統寫入
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]//系統讀取
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 讀ini檔方式
        /// </summary>
        /// <param name="INIPath">ini檔路徑</param>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void ChangePath(string NewPath)
        {
            path = NewPath;
        }
        /// <summary>
        /// 寫外部ini檔
        /// </summary>
        /// <param name="Section">代表[MAIN]欄位</param>
        /// <param name="Key">代表key值，在[MAIN]底下的關鍵字</param>
        /// <param name="Value">代表寫入的值</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Under the Win32 API a missing file or section is created; a null Key removes the
            // whole section, and a null Value removes that key.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// 讀ini檔
        /// </summary>
        /// <param name="Section">代表[MAIN]欄位</param>
        /// <param name="Key">代表key值，在[MAIN]底下的關鍵字</param>
        public string IniReadValue(string Section, string Key)
        {
            // At most 254 characters plus a terminator fit, so longer values come back cut short;
            // a missing file, section or key leaves the empty default, which callers read as "not
            // found".
            StringBuilder sb = new StringBuilder(255);  //先指定一個大小
            //依照參數讀入未知型態的ini檔
            GetPrivateProfileString(Section, Key, "", sb, 255, this.path);
            //將ini中取回的值進行string處理
            return sb.ToString();
        }
    }
    #endregion
}
