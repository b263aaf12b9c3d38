/*
 * Runs a borderless launcher window whose picture-box tiles start helper programs and show a check
 * image while a matching background process runs. On load it closes if another copy is running,
 * runs a one-time BIOS password step keyed on a registry value, and checks BIOS support. It then
 * starts a one-second timer. Each tick rescans the process list into four state flags and redraws
 * the tiles, unless the mouse is over a control, where the hover handlers own the images. Closing
 * hides the form behind a tray icon, and About gathers version lines from several ver.dat files.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using IniAccess;
using BitmapRegionTest;
using System.Drawing;
using System.Text;
using System.Globalization;

namespace Smart6
{
    public partial class Form1 : Form
    {
        #region dll import
        /// <summary>
        /// Form1_Load treats a result of 0 as unsupported hardware, tells the user and asks the
        /// application to exit.
        /// </summary>
        [DllImport("CheckFK.dll", EntryPoint = "SearchBIOSStr")]
        public static extern int SearchBIOS();//檢查Bios是否支援SMART6

        /// <summary>
        /// Called once on first run with an empty buffer and selector 4; a result of -1 makes
        /// Form1_Load exit without clearing the first-run registry value.
        /// </summary>
        [DllImport("BPassDll.dll")]
        public static extern int GBTBIOSPASSW(string pDataBuffer, int nSel);

        /// <summary>
        /// Is64BitOS uses only the return value of this call; the directory text written into the
        /// buffer is never read.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern uint GetSystemWow64Directory(StringBuilder lpBuffer,
               uint uSize);
        #endregion


        #region  public area
        /// <summary>
        /// Sent with HT_CAPTION from Form1_MouseDown, so Windows treats a press on the client area
        /// as a press on the title bar and runs its own window move, which is how the borderless
        /// form is dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;//定義常數
        public const int HT_CAPTION = 0x2;//定義常數

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);//欺騙windows移動視窗
        /// <summary>
        /// Called before SendMessage so the form gives up the mouse capture it took on button-down,
        /// and Windows can take over the drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();//欺騙Windows移動視窗
        #endregion

        #region private area

        /// <summary>
        /// Buffer capacity, in characters, passed to GetSystemWow64Directory.
        /// </summary>
        private const int MAX_PATH = 260;   //路徑最大長度
        private string version;     //存放主程式版本號
        /// <summary>
        /// Passed to BitmapRegion.CreateControlRegion in the constructor, so the window's outline
        /// follows this bitmap.
        /// </summary>
        private Bitmap bmpFrmBack = Properties.Resources.main;      //主視窗圖片
        private Point mouse_offset; //移動視窗變數
        /// <summary>
        /// DBiosState, TLockState, QBootState and RecorderState are rebuilt by CheckProcessState on
        /// load and on every timer tick; Button_Leave and PScan_Tick read them to choose between
        /// the check image and the normal image.
        /// </summary>
        private bool DBiosState;    //DualBios運行狀態
        private bool TLockState;    //TimeLock運行狀態
        private bool QBootState;    //QuickBoot運行狀態
        private bool RecorderState; //Recorder運行狀態
        /// <summary>
        /// True while the mouse is over any of the nine controls; PScan_Tick skips its redraw then,
        /// so the hover image set by Button_Enter is not overwritten.
        /// </summary>
        private bool OnFlag;
        /// <summary>
        /// Set in Form1_Load from Is64BitOS.
        /// </summary>
        private bool Bit64;         //64位元系統標誌
        #endregion


        #region main constructor



        /// <summary>
        /// The ver.dat reader is created first but read only after the region is built; tabs in its
        /// Version value become spaces for the title, so "A\tB" shows as "A B". The explicit 800 x
        /// 200 size set last replaces the designer's 1035 x 230 client size.
        /// </summary>
        public Form1()
        {
            #region 建立初始設定

            //讀取ver.dat中的版本資訊
            IniFile ini = new IniFile(Application.StartupPath + "\\ver.dat");

            //初始化主表單
            InitializeComponent();


            //建立視窗地區(使視窗圓角)
            BitmapRegion.CreateControlRegion(this, bmpFrmBack);

            //讀取ini檔中的版本資訊
            version = ini.IniReadValue("MAIN", "Version");

            //顯示版本在主視窗標題列
            
            this.Text = version.Replace("\t", " ");

            //設定程式圖示
            Icon = Properties.Resources.Smart6_32_32;

            //改變以正確的形狀
            this.Width = 800;
            this.Height = 200;
            #endregion


        }
        #endregion

        #region Form1_Load

        //Form Loading Event --------頁面常式一起時執行的動作-----------
        private void Form1_Load(object sender, EventArgs e)
        {
            // Recorded before the single-instance check, so it is set even when this copy closes
            // at once.
            Bit64 = Is64BitOS();//是否為64位元系統

            #region 檢查是否只有一隻main在執行
            // The count includes this process, so more than one means another copy with the same
            // executable name is already running; this copy closes and the earlier one keeps
            // running.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                Close();
                return;
            }
            #endregion


            #region 安裝過程設定Power password及驗證其輸入
            // Opened for writing because a successful first-run step stores 0 back into the
            // "frist" value.
            RegistryKey ObjRegKey = Registry.LocalMachine;
            ObjRegKey = ObjRegKey.OpenSubKey("SOFTWARE\\NORRANO\\SMART6", RegistryKeyPermissionCheck.ReadWriteSubTree);



            // Any nonzero "frist" value marks the first run. The BIOS password routine runs once,
            // and only when it succeeds is the value set to 0 so later starts skip it.
            int nValue = (int)ObjRegKey.GetValue("frist");
            if (nValue != 0)
            {

                // The same variable now holds the routine's result; only -1 counts as failure, and
                // any other value lets startup continue.
                nValue = GBTBIOSPASSW("", 4);
                if (nValue == -1)
                {
                    Application.Exit();
                    return;
                }
                ObjRegKey.SetValue("frist", 0);
            }
            #endregion


            #region 檢查是否支援smart 6
            int iS6 = SearchBIOS();
            if (iS6 == 0)
            {
                MessageBox.Show("This M/B doesn't support SMART 6 utility!!");
                Application.Exit();

            }
            #endregion


            //啟動掃描選單
            PScan.Enabled = true;

            //初始化選單圖片
            btnClose.BackgroundImage = Properties.Resources.close_n;
            btnHelp.BackgroundImage = Properties.Resources.help_n;
            btnUpdate.BackgroundImage = Properties.Resources.update_n;

            //檢測目前運行狀態
            CheckProcessState();

            // Load starts with no hover in effect, so the first timer tick is free to redraw the
            // tiles.
            OnFlag = false;

            //如果運行則顯示打勾圖片
            if (DBiosState == true) btnDBios.Image = Properties.Resources.DBios_ok;
            else btnDBios.BackgroundImage = Properties.Resources.DBios_n;

            // QBoost and Recovery have no tracked process, so they always start with their normal
            // image.
            btnQBoost.BackgroundImage = Properties.Resources.QBoost_n;
            btnRecovery.BackgroundImage = Properties.Resources.Recovery_n;

            //如果運行則顯示打勾圖片
            if (QBootState == true) btnQBoot.Image = Properties.Resources.QBoot_ok;
            else btnQBoot.BackgroundImage = Properties.Resources.QBoot_n;

            //如果運行則顯示打勾圖片
            if (RecorderState == true) btnRecorder.Image = Properties.Resources.Recorder_ok;
            else btnRecorder.BackgroundImage = Properties.Resources.Recorder_n;

            //如果運行則顯示打勾圖片
            if (TLockState == true) btnTLock.Image = Properties.Resources.TLock_ok;
            else btnTLock.BackgroundImage = Properties.Resources.TLock_n;

            // The tray icon stays hidden while the window is shown; only the close button makes it
            // visible, as it hides the form.
            NTF.Visible = false;



        }
        #endregion

        #region －－－ 移動視窗 －－－
        //移動視窗式就可以將滑鼠按鈕拖曳到任意地方移動視窗
        //只有Form1一個檔案需拖曳所以不需判斷
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {

            // The press point is stored negated, so a click at (40, 10) gives (-40, -10).
            mouse_offset = new Point(-e.X, -e.Y);

            //如果按下左鍵則開始移動視窗
            if (e.Button == MouseButtons.Left)
            {
                // Only a left press starts the drag; Windows then moves the window until the
                // button is released.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }

        }
        /// <summary>
        /// Left empty because moving is handled entirely by the caption press in Form1_MouseDown.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {

        }
        #endregion

        #region －－－  常式結束  － 最小化 －－－
        //滑鼠按鈕接地事件
        private void Button_Click(object sender, MouseEventArgs e)
        {
            // All nine picture boxes share this handler and the branch is chosen by the control's
            // Name, so a control renamed in the designer no longer matches any branch and does
            // nothing.
            PictureBox thePic = sender as PictureBox;   //建立現在觸發事件的按鈕

            //如果按的是關閉鈕
            if (thePic.Name == "btnClose")
            {
                btnClose.BackgroundImage = Properties.Resources.close_d;        //按下的圖片
                // Showing the tray icon and hiding the form go together; MenuShow_Click and
                // NTF_MouseDoubleClick undo both.
                NTF.Visible = true;         //通知區域圖示顯示
                this.Hide();                //隱藏視窗
                btnClose.BackgroundImage = Properties.Resources.close_n;      //回到正常
                return;
            }
            //如果按的是連線鈕
            else if (thePic.Name == "btnUpdate")
            {
                btnUpdate.BackgroundImage = Properties.Resources.update_d;       //按下逇圖片改變
                //取得程式所在資料夾
                string location = Application.StartupPath;
                location += "\\updexe.exe";
                // Starts updexe.exe from the program folder with the argument "sm6"; Process.Start
                // returns without waiting for it to finish.
                Process.Start(location, "sm6");          //執行程式
                btnUpdate.BackgroundImage = Properties.Resources.update_n;      //回到正常
                return;
            }
            //如果按下幫助鈕
            else if (thePic.Name == "btnHelp")
            {
                btnHelp.BackgroundImage = Properties.Resources.help_d;      //按下圖片改變

                //取得程式所在資料夾
                string location = Application.StartupPath;

                //判斷語系來設定開啟chm的語系
                if (CultureInfo.CurrentCulture.LCID == 1028)
                {
                    // Only a current culture with LCID 1028 gets the c_ help file; every other
                    // culture gets e_smart6.chm.
                    location += "\\c_smart6.chm";

                }
                else
                {
                    location += "\\e_smart6.chm";
                }

                Process.Start(location, "ALNERA");     //執行程式
                btnHelp.BackgroundImage = Properties.Resources.help_n;      //回到正常

                return;
            }
            //如果按下快速開機啟動鈕
            else if (thePic.Name == "btnQBoot")
            {
                // Unlike the tiles started from the program folder, QuickBoot and Recovery are
                // started from a fixed folder under the drive root and run with no window, without
                // waiting for them.
                Process proc;
                //透過Environment取得系統資料夾位置(這裡為Program Files)
                string location = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                // Keeps only the drive root, so the result does not depend on which Program Files
                // folder the system reports. Example: "C:\Program Files (x86)" becomes "C:\", and
                // the final path is "C:\Program Files\norrano\smart6\qboot\quickboot.exe".
                location = location.Remove(3);

                //判斷語系來設定路徑
                if (CultureInfo.InstalledUICulture.Name.Contains("de") == true)
                {
                    // Contains matches "de" anywhere in the installed UI culture name, so "de-DE"
                    // or "de-AT" selects the folder name "Programme", giving for example
                    // "C:\Programme\...\quickboot.exe".
                    location = string.Format("{0}{1}", location, "Programme");

                }
                else
                {
                    location = string.Format("{0}{1}", location, "Program Files");
                }
                location += "\\norrano\\smart6\\qboot\\quickboot.exe";

                //在背景執行
                proc = new Process();
                proc.StartInfo.FileName = location;
                proc.StartInfo.Arguments = "ALNERA";
                proc.StartInfo.CreateNoWindow = true;   //不開啟視窗
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; //設定為隱藏
                proc.Start();               //執行程式

                return;
            }
            //如果按下快速開機鈕
            else if (thePic.Name == "btnQBoost")
            {
                //取得程式所在資料夾
                string location = Application.StartupPath;
                // QBoost, DBios, Recorder and TLock are all started from subfolders of the program
                // folder with the same argument, and nothing waits for them to exit.
                location += "\\qboost\\gsqb.exe";

                Process.Start(location, "ALNERA");     //執行程式

                return;
            }
            //如果按下還原設定鈕
            else if (thePic.Name == "btnRecovery")
            {

                // Builds the path exactly as the QuickBoot branch does, ending in
                // recovery\srdispatcher.exe instead; an English system whose Program Files is on
                // D: gives "D:\Program Files\...\srdispatcher.exe".
                Process proc;
                //透過Environment取得系統資料夾位置(這裡為Program Files)
                string location = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                location = location.Remove(3);

                //判斷語系來設定路徑
                if (CultureInfo.InstalledUICulture.Name.Contains("de") == true)
                {
                    location = string.Format("{0}{1}", location, "Programme");

                }
                else
                {
                    location = string.Format("{0}{1}", location, "Program Files");
                }
                location += "\\norrano\\smart6\\recovery\\srdispatcher.exe";

                //在背景執行
                proc = new Process();
                proc.StartInfo.FileName = location;
                proc.StartInfo.Arguments = "ALNERA";
                proc.StartInfo.CreateNoWindow = true;   //不開啟視窗
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; //設定為隱藏
                proc.Start();               //執行程式

                return;
            }
            //如果按下雙重記憶設定鈕
            else if (thePic.Name == "btnDBios")
            {

                //取得程式所在資料夾
                string location = Application.StartupPath;
                location += "\\dbios\\sdb.exe";

                Process.Start(location, "ALNERA");

                return;
            }
            //如果按下錄影鈕
            else if (thePic.Name == "btnRecorder")
            {

                string location = Application.StartupPath;
                location += "\\recorder\\srdui.exe";

                Process.Start(location, "ALNERA");
            }
            //如果按下定時關機鈕
            else if (thePic.Name == "btnTLock")
            {

                //取得程式所在資料夾
                string location = Application.StartupPath;
                location += "\\timelock\\smartlockmanager.exe";

                Process.Start(location, "ALNERA");
            }
        }
        #endregion


        #region －－－ 滑鼠進入事件 －－－
        /// <summary>
        /// Sets OnFlag first so a timer tick during the hover leaves the images alone, then swaps
        /// in the _o image. The three header buttons change BackgroundImage, while the six tiles
        /// change Image, which is drawn over their background.
        /// </summary>
        private void Button_Enter(object sender, EventArgs e)
        {
            PictureBox thePic = sender as PictureBox;

            OnFlag = true;

            if (thePic.Name == "btnClose")
            {
                btnClose.BackgroundImage = Properties.Resources.close_o;
                return;
            }
            else if (thePic.Name == "btnHelp")
            {
                btnHelp.BackgroundImage = Properties.Resources.help_o;
                return;
            }
            else if (thePic.Name == "btnUpdate")
            {
                btnUpdate.BackgroundImage = Properties.Resources.update_o;
                return;
            }
            else if (thePic.Name == "btnDBios")
            {
                thePic.Image = Properties.Resources.DBios_o;
                return;
            }
            else if (thePic.Name == "btnQBoost")
            {
                thePic.Image = Properties.Resources.QBoost_o;
                return;
            }
            else if (thePic.Name == "btnQBoot")
            {
                thePic.Image = Properties.Resources.QBoot_o;
                return;
            }
            else if (thePic.Name == "btnRecovery")
            {
                thePic.Image = Properties.Resources.Recovery_o;
                return;
            }
            else if (thePic.Name == "btnTLock")
            {
                thePic.Image = Properties.Resources.TLock_o;
                return;
            }
            else if (thePic.Name == "btnRecorder")
            {
                thePic.Image = Properties.Resources.Recorder_o;
                return;
            }

        }
        #endregion

        #region －－－ 滑鼠離開事件 －－－
        /// <summary>
        /// Reverses Button_Enter: clears OnFlag, restores the normal header image, or for the four
        /// tracked tiles the check or normal image according to the last scan; QBoost and Recovery
        /// always go back to normal.
        /// </summary>
        private void Button_Leave(object sender, EventArgs e)
        {
            PictureBox thePic = sender as PictureBox;

            OnFlag = false;

            if (thePic.Name == "btnClose")
            {
                btnClose.BackgroundImage = Properties.Resources.close_n;
                return;
            }
            else if (thePic.Name == "btnHelp")
            {
                btnHelp.BackgroundImage = Properties.Resources.help_n;
                return;
            }
            else if (thePic.Name == "btnUpdate")
            {
                btnUpdate.BackgroundImage = Properties.Resources.update_n;
                return;
            }
            else if (thePic.Name == "btnDBios")
            {
                if (DBiosState == true) thePic.Image = Properties.Resources.DBios_ok;
                else thePic.Image = Properties.Resources.DBios_n;
                return;
            }
            else if (thePic.Name == "btnQBoost")
            {
                thePic.Image = Properties.Resources.QBoost_n;
                return;
            }
            else if (thePic.Name == "btnRecovery")
            {
                thePic.Image = Properties.Resources.Recovery_n;
                return;
            }
            else if (thePic.Name == "btnQBoot")
            {
                if (QBootState == true) thePic.Image = Properties.Resources.QBoot_ok;
                else thePic.Image = Properties.Resources.QBoot_n;
                return;
            }
            else if (thePic.Name == "btnTLock")
            {
                if (TLockState == true) thePic.Image = Properties.Resources.TLock_ok;
                else thePic.Image = Properties.Resources.TLock_n;
                return;
            }
            else if (thePic.Name == "btnRecorder")
            {
                if (RecorderState == true) thePic.Image = Properties.Resources.Recorder_ok;
                else thePic.Image = Properties.Resources.Recorder_n;
                return;
            }
        }
        #endregion

        #region －－－ 常式離開 －－－
        //通知區域右鍵選單離開事件(發生在右邊按滑鼠時)
        private void MenuExit_Click(object sender, EventArgs e)
        {
            //離開應用程式
            Application.Exit();
        }
        #endregion

        #region －－－ 常式叫出 －－－
        //通知區域右鍵選單顯示事件(發生在右邊按滑鼠時)
        private void MenuShow_Click(object sender, EventArgs e)
        {
            // Hides the tray icon before showing the window, so the icon and the window are not
            // both visible.
            NTF.Visible = false;
            base.Show();
        }


        /// <summary>
        /// Same restore as the Show menu item, reached by double-clicking the tray icon.
        /// </summary>
        private void NTF_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NTF.Visible = false;
            base.Show();
        }
        #endregion

        #region －－－ 檢查是否有運行選單 －－－
        //檢測所有啟動中的程式來確認要顯示綠色打勾圖片
        private void CheckProcessState()
        {
            // All four flags are cleared first, so a program that exited since the last scan loses
            // its check image. ProcessName has no ".exe" and is lower-cased before comparing, so
            // case does not matter. One or several matching processes set the same flag.
            DBiosState = false;
            TLockState = false;
            QBootState = false;
            RecorderState = false;

            //抓取現在正在執行的所有process
            Process[] MyProc = Process.GetProcesses();


            //迴圈判斷是否有執行到想要執行的process
            foreach (Process proc in MyProc)
            {
                //若有SDBMSG則設定DualBios為true
                if (proc.ProcessName.ToLower() == "sdbmsg")
                {
                    DBiosState = true;
                }


                //若有TimeMgmtDaemon則設定TimeLock為true
                if (proc.ProcessName.ToLower() == "timemgmtdaemon")
                {
                    TLockState = true;
                }

                //若有QuickBoot則設定QuickBoot為true
                if (proc.ProcessName.ToLower() == "quickboot")
                {
                    QBootState = true;
                }

                //若有FMR則設定Recorder為true
                if (proc.ProcessName.ToLower() == "fmr")
                {
                    RecorderState = true;
                }
            }
        }
        #endregion

        #region －－－ 版本資訊視窗 －－－
        //按下版本資訊按鈕所顯示的版本資訊視窗
        private void MenuAbout_Click(object sender, EventArgs e)
        {
            //建立常式版本資訊的ini檔
            IniFile ini = new IniFile(Application.StartupPath + "\\ver.dat");

            // The About text is built line by line: the main version, the Main entry, then one
            // line for each of six components in a fixed order.
            string STRver = string.Empty;//存放版本資訊的變數
            string str = string.Empty;//暫存讀取到的資訊

            #region 開啟頁面設定

            //將常式自己版本資訊讀取至暫存變數準備給視窗顯示
            str = ini.IniReadValue("MAIN", "Main");
            // Example: version "V1" and Main entry "M" give "V1\nM" before any component line is
            // added.
            STRver = version + "\n";//先顯示版本號(換行)
            STRver += str;//顯示主程式資訊
            #endregion


            #region 讀取常式資訊
            //TimeLock設定--------------------------------------------

            ini.ChangePath(Application.StartupPath + "\\timelock\\ver.dat");
            // ChangePath points the same reader at each component's ver.dat in turn. An empty
            // result, whether from a missing file, section or key, is replaced by a fixed
            // "unknown" line whose tabs keep the columns aligned in the message box.
            str = ini.IniReadValue("MAIN", "Version");
            if (str == "")
            {
                str = "TimeLock\t\t version unknow.";//顯示TimeLock未知
            }

            STRver += "\n" + str;//(換行)顯示TimeLock來源

            //DualBios設定--------------------------------------------

            ini.ChangePath(Application.StartupPath + "\\DBios\\ver.dat");
            str = ini.IniReadValue("MAIN", "Version");
            if (str == "")
            {
                str = "Dual Bios\t\t version unknow.";//顯示DualBios未知
            }

            STRver += "\n" + str;//(換行)顯示DualBios來源



            //Recorder設定--------------------------------------------

            ini.ChangePath(Application.StartupPath + "\\Recorder\\ver.dat");
            str = ini.IniReadValue("MAIN", "Version");
            if (str == "")
            {
                str = "Recorder\t\t version unknow.";//顯示Recorder未知
            }

            STRver += "\n" + str;//(換行)顯示Recorder來源

            //QuickBoot設定--------------------------------------------

            ini.ChangePath(Application.StartupPath + "\\QBoot\\ver.dat");
            str = ini.IniReadValue("MAIN", "Version");
            if (str == "")
            {
                str = "Quick Boot\t version unknow.";//顯示QuickBoot未知
            }

            STRver += "\n" + str;//(換行)顯示QuickBoot來源


            //QBoost設定-------------------------------------------------

            ini.ChangePath(Application.StartupPath + "\\QBoost\\ver.dat");
            str = ini.IniReadValue("MAIN", "Version");
            if (str == "")
            {
                str = "Quick Boost\t version unknow.";//顯示Quick Boost未知
            }

            STRver += "\n" + str;//(換行)顯示Quick Boost來源



            //Recovery設定-------------------------------------------------

            //透過Environment取得系統資料夾位置(這裡為Program Files)
            //建立一個path用來存放路徑
          
            str = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            //只保留磁碟根目錄
            str = str.Remove(3);

            // Keeps only the drive root and picks the folder name by language, as on the launch
            // path. Example: "C:\Program Files (x86)" becomes
            // "C:\Program Files\norrano\smart6\recovery\ver.dat".
            str = string.Format("{0}{1}", str, CultureInfo.InstalledUICulture.Name.Contains("de") ? "Programme" : "Program Files");
            //加上Recovery版本檔的路徑
            str += "\\norrano\\smart6\\recovery\\ver.dat";

            //---------讀取設定檔部分------------

            //開啟ini檔
            ini.ChangePath(str);
            //輸入資訊給暫存變數
            str = ini.IniReadValue("MAIN", "Version");

            // Recovery's ver.dat is read from the same drive-root folder used to launch
            // srdispatcher.exe, not from the program folder.
            if (str == "")
            {
                //判斷是否有輸入東西進暫存變數中，若沒有的話顯示回復未知
                str = "Recovery\t\t version unknow.";//顯示Recovery未知
         
            }
            //(換行)顯示Recovery軟體
            STRver += "\n" + str;
            //---------------------------------


            #endregion

            //將全部資料秀出來
            MessageBox.Show(STRver, "Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region PScan_Tick
        //每秒檢查一次是否有開啟程式的時間
        //利用上方一大串的程式去完成判斷開啟程式的顯示
        private void PScan_Tick(object sender, EventArgs e)
        {
            //抓目前運行程式
            CheckProcessState();

            // During a hover the flags are still refreshed but nothing is drawn, so Button_Leave
            // restores the tile from current state.
            if (OnFlag == true) { return; }

            // Each image below is a new bitmap, so the ones they replace are released at the end.
            Image[] oldImages = { btnDBios.Image, btnTLock.Image, btnQBoot.Image, btnRecorder.Image };

            //依照上方的判定條件去顯示打勾圖片
            #region dualbios判斷
            if (DBiosState == true)
            {
                //執行中: 每次掃描都設定成打勾圖片
                btnDBios.Image = Properties.Resources.DBios_ok;

            }
            else
            {
                //因為沒有東西可判定所以直接將圖片設定為正常狀態
                btnDBios.Image = Properties.Resources.DBios_n;
            }

            #endregion

            #region Time lock判斷
            // Each tracked tile is reassigned on every tick, even when its state has not changed
            // since the last scan.
            if (TLockState == true)
            {
                //執行中: 每次掃描都設定成打勾圖片
                btnTLock.Image = Properties.Resources.TLock_ok;
            }
            else
            {
                //因為沒有東西可判定所以直接將圖片設定為正常狀態
                btnTLock.Image = Properties.Resources.TLock_n;
            }

            #endregion

            #region Quickboot判斷
            if (QBootState == true)
            {
                //執行中: 每次掃描都設定成打勾圖片
                btnQBoot.Image = Properties.Resources.QBoot_ok;
            }
            else
            {
                //因為沒有東西可判定所以直接將圖片設定為正常狀態
                btnQBoot.Image = Properties.Resources.QBoot_n;

            }
            #endregion

            #region 錄影判定
            if (RecorderState == true)
            {
                //執行中: 每次掃描都設定成打勾圖片
                btnRecorder.Image = Properties.Resources.Recorder_ok;
            }
            else
            {
                //因為沒有東西可判定所以直接將圖片設定為正常狀態
                btnRecorder.Image = Properties.Resources.Recorder_n;
            }

            #endregion

            // The images captured before reassignment are disposed only after every tile holds its
            // new image, so no tile keeps a reference to a disposed bitmap.
            foreach (Image image in oldImages)
                if (image != null) image.Dispose();
        }

        #endregion

        #region 64位元系統判定
        /// <summary>
        /// Windows has a WOW64 system directory only on 64-bit systems; on 32-bit Windows the call
        /// fails and returns 0, so any nonzero length means 64-bit.
        /// </summary>
        internal static Boolean Is64BitOS()
        {
            StringBuilder sb = new StringBuilder(MAX_PATH);
            UInt32 ret = GetSystemWow64Directory(sb, MAX_PATH);
            return (ret != 0);
        }
        #endregion
    }
}
