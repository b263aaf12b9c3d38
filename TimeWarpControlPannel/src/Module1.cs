/*
 * Starts the control panel and wraps calls to the TimeWarp scheduler and backup-config components
 * for it. Main opens the form only when the first argument matches a fixed token, and returns 1 if
 * the form reports a cancel. Every helper creates its own component, makes one or a few calls, and
 * shows a warning box instead of letting exceptions out of the try block. The helpers share
 * per-drive profile strings of the form "volumeName:label ,size,percent". GetSystemHddCapacity
 * writes them, and GetSystemPercentage, WriteVolumeCapacity2System, EnableMonitorDrive and
 * IsSnapshotMonitorDrive parse them, so it must run first for a drive. The daily schedule is
 * cached under "DailyInfo" as "day,enabled,start" so that unchanged settings are not written
 * again.
 */
using System;
using TimeWarp;
using System.Windows.Forms;
using System.IO;

//////////////////////////////////////////////////////////////////////////////
// import tool functions
internal class Module1
{
    // time warp control pannel module entry
    [STAThread]
    internal static int Main(string[] args)
    {
        TimeWarpControlPannel.Form1 tmpTimeWarpCPL;
        int retVal =0;

        // SetCompatibleTextRenderingDefault throws if any window already exists, so both calls
        // must come before the message boxes and the form below.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Without arguments the tool only shows the warning and returns 0.
        if (args.Length == 0)
        {
            MessageBox.Show("This utility is part of the Smart 6 application.", "Smart Recovery", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
            return 0;
        }
        else
        {
            // String.Compare here is case-sensitive, so a differently cased token falls to the
            // warning branch. Any arguments after the first are ignored.
            if ( String.Compare("GBSMART6", args[0]) == 0 )
            {
                tmpTimeWarpCPL = new TimeWarpControlPannel.Form1();
                // Application.Run blocks until the form closes, so the cancel flag is read only
                // after the user is done with the form.
                Application.Run(tmpTimeWarpCPL);
                // The result is 1 exactly when the form reports its cancel flag as set.
                if ( tmpTimeWarpCPL.GetCancelFlag() )
                    retVal = 1;
            }
            else
                MessageBox.Show("This utility is part of the Smart 6 application.", "Smart Recovery", MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
        // The result is 0 after a warning or a normal close.
        return retVal;
    }

    internal static int GetSystemScheduleType()
    {
        // 15 is the fallback result. The event type and any type not listed in the switch map to
        // it, and so does a scheduler call that throws, because retVal starts at 15.
        int retVal =15;
        TW_TASK_TRIGGER_TYPE2 tmpType = TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_EVENT;
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();

        try
        {
            tmpCompon.GetScheduleType(out tmpType);
            // Daily, weekly, monthly and monthly-by-weekday triggers come back as their own enum
            // values cast to int.
            switch ( tmpType )
            {
                case TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY:
                    retVal = (int)TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY;
                    break;
                case TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_WEEKLY:
                    retVal = (int)TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_WEEKLY;
                    break;
                case TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLY:
                    retVal = (int)TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLY;
                    break;
                case TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLYDOW:
                    retVal = (int)TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLYDOW;
                    break;
                default:
                    retVal = 15;
                    break;
            }
        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
        return retVal;
    }

    internal static String GetDailyScheduleEx01( ref ValueType enable )
    {
        // The start-boundary string from the scheduler is the return value, or null if the call
        // fails before setting it.
        String retVal = null;
        UInt32 day =0;
        bool tmpEnable = false;
        String tmpStrValue = null;
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        TimeWarp.CTwBackupConfigClass tmpConfig;

        tmpConfig = new TimeWarp.CTwBackupConfigClass();
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();

        try
        {
            tmpCompon.GetDailySchedule(out day,out tmpEnable,out retVal);
            // The boxed enable flag and the cache are touched only when a start boundary came
            // back. Otherwise the caller's enable value stays as it was.
            if ( !String.IsNullOrEmpty(retVal) )
            {
                enable = tmpEnable;
                // bool.ToString gives "True" or "False", so day 1, enabled, start S is cached as
                // "1,True,S". SetDailyScheduleEx01 builds the same shape for its comparison.
                tmpStrValue = day.ToString()+",";
                tmpStrValue += tmpEnable.ToString()+",";
                tmpStrValue += retVal;	//date
                tmpConfig.SetSysTaskSchedule2Profile("DailyInfo",tmpStrValue);
            }

        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
        return retVal;
    }


    internal static void SetDailyScheduleEx01( String startBoundary, bool enabled )
    {
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        TimeWarp.CTwBackupConfigClass tmpConfig;
        String cachedDailyInfo = null;
        // The day interval is always 1 here. If the scheduler reported another interval, the cache
        // holds that number, the strings differ, and the schedule is rewritten with interval 1.
        UInt32	day = 1;
        String	dailyInfo = null;

        tmpConfig = new TimeWarp.CTwBackupConfigClass();
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();

        try
        {
            // If reading the cache throws, the write below is skipped as well, because both are in
            // the same try.
            tmpConfig.GetSysTaskSchedule2Profile("DailyInfo",out cachedDailyInfo);
            dailyInfo = day.ToString()+",";
            dailyInfo += enabled.ToString()+",";
            dailyInfo += startBoundary;	//date
            // A null cached value compares as unequal, so a missing "DailyInfo" entry always leads
            // to a write. An identical string skips the scheduler call.
            if ( String.Compare( dailyInfo, cachedDailyInfo ) != 0 )
                tmpCompon.SetDailySchedule( day, enabled, startBoundary );
        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
    }

    internal static bool GetSystemBootTriggerEx01()
    {
        // Reports false when the scheduler call throws.
        bool retVal = false;
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();

        try
        {
            tmpCompon.GetBootSchedule(out retVal);
        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
        return retVal;
    }

    internal static void SetSystemBootTrigger()
    {
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();
        try
        {
            tmpCompon.EnableBootTrigger();
        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
    }

    // return valid drive count and map() percentage/volumename to drive letter
    internal static int GetSystemHddCapacity(
            TrackBar trackerbarInterval,
            Label labelInterval,
            ref 	RadioButton[] radioButtonList
            )
    {
        int driveQty;
        int validVolumeCnt;
        long percentage;

        string[] drives;
        long totalFreeSize,totalSize;
        string volumeLabel;
        DriveInfo driveinfo;

        long diffAreaMaximumSize;


        string strVolumeName = null;
        string strDriveLetter;
        string strTemp;

        // Turns to 1 after the first qualifying drive, so only that drive sets the trackbar and
        // its label.
        int tmpCheckFlag = 0;

        TimeWarp.CTwBackupConfigClass tmpCompon;
        tmpCompon = new TimeWarp.CTwBackupConfigClass();

        validVolumeCnt =0;
        // A drive counts only if it is fixed, NTFS and at least 1 GiB. Its letter goes into the
        // next radio button in order, so radioButtonList needs at least as many entries as there
        // are such drives. Indexing past the array is not caught here.
        drives = Environment.GetLogicalDrives();
        for ( driveQty = 0; driveQty < drives.Length; driveQty++)
        {
            strVolumeName ="";
            diffAreaMaximumSize =0;
            driveinfo = new DriveInfo( drives[driveQty] );

            // The && stops before DriveFormat is read for drives that are not fixed.
            if ( driveinfo.DriveType == DriveType.Fixed &&
                String.Compare( driveinfo.DriveFormat,"NTFS") == 0 )
            {
                totalSize = driveinfo.TotalSize;
                volumeLabel = driveinfo.VolumeLabel;
                // A non-empty label gets a trailing space, so it is separated from the text that
                // follows it in the monitor key.
                if ( volumeLabel.Length != 0 )
                    volumeLabel += " ";
                if ( totalSize >= (1024 * 1024 * 1024)  /*1GB*/)
                {
                    //  to avoid can't get physical drive path from device manager( A:\ B:\ )
                    try
                    {
                        // A name of 10 characters or fewer is replaced by the unique volume name.
                        // A failed storage query falls back the same way, and that fallback call
                        // is not guarded.
                        tmpCompon.GetShadowCopyStorageInfo( drives[ driveQty ],out strVolumeName,
                                out diffAreaMaximumSize,out totalFreeSize,out percentage );
                        if ( strVolumeName.Length <= 10 )
                            tmpCompon.GetUniqueVolumeNameForPath( drives[ driveQty ], out strVolumeName );
                    }
                    catch ( Exception )
                    {
                        tmpCompon.GetUniqueVolumeNameForPath( drives[ driveQty ],out strVolumeName );
                    }
                    // A drive whose diff-area limit is not below its total size is skipped, and
                    // its button is left untouched. The value -1 passes this test.
                    if ( (totalSize > 0) && (diffAreaMaximumSize < totalSize) )
                    {
                        float	adjustPer;

                        // -1 gives 50%. Otherwise the limit as a share of the drive is clamped to
                        // 15–50. On a 100 GB drive, 10 GB gives 10 → 15, 30 GB gives 30, and 80 GB
                        // gives 80 → 50.
                        if ( diffAreaMaximumSize == -1 )
                            adjustPer = 50;
                        else
                            adjustPer = (float)((float)(diffAreaMaximumSize)* 100.0 / (float)totalSize);

                        if ( adjustPer < 15 )
                            adjustPer = 15;
                        else if ( adjustPer > 50 )
                            adjustPer = 50;

                        // ==========================
                        // BEGIN:trackbar min max
                        // ==========================
                        if ( tmpCheckFlag == 0 )
                        {
                            // Setting a Value outside the trackbar's Minimum–Maximum throws, so
                            // the 15–50 clamp has to fit its range. Convert.ToInt32 rounds, so
                            // 33.7 shows as 34.
                            trackerbarInterval.Value = Convert.ToInt32(adjustPer);
                            // For -1 the slider moves to 50, but the label text is left as it was.
                            if ( diffAreaMaximumSize != -1 )
                                labelInterval.Text = Convert.ToString( trackerbarInterval.Value) + "%";
                            tmpCheckFlag = 1;
                        }
                        // ==========================
                        // END:trackbar min max
                        // ==========================

                        strDriveLetter = drives[ driveQty ].Substring( 0, 1 );
                        radioButtonList[validVolumeCnt].Text = strDriveLetter;
                        radioButtonList[validVolumeCnt].Enabled =true;
                        radioButtonList[validVolumeCnt].Visible =true;

                        validVolumeCnt++;

                        // The cast truncates, so 33.7 is stored as 33 even though the trackbar
                        // shows 34.
                        UInt32	percent = (UInt32)(adjustPer);
                        UInt64	size = (UInt64)totalSize;
                        // For volume name V, label "Data " and a 500107862016-byte drive at 15%,
                        // this gives "V:Data ,500107862016,15".
                        strTemp = strVolumeName+":"+volumeLabel+","+size.ToString()+","+percent.ToString();

                        try
                        {
                            tmpCompon.SetCapacityOrg2Profile( strDriveLetter, strTemp );
                        }
                        catch ( Exception except )
                        {   // not found drive in system			
                            MessageBox.Show( except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        // The count covers only the buttons filled in. The rest keep their previous text and
        // state.
        return validVolumeCnt;
    }

    internal static void GetSystemPercentage( String driveName, ref ValueType percentage )
    {
        TimeWarp.CTwBackupConfigClass tmpCompon;
        tmpCompon = new TimeWarp.CTwBackupConfigClass();
        String tmpstrValue = null;
        String tmpStr;
        int indexStr;

        try
        {	// to avoid can't get physical driver path from device manager ( A:\ B:\ )
            tmpCompon.GetCapacityOrg2Profile( driveName, out tmpstrValue );
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message+"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }

        // A drive with no profile entry gets a share of 0, which leaves its slider disabled.
        if ( String.IsNullOrEmpty(tmpstrValue) )
        {
            percentage = 0;
            return;
        }

        // The field after the last comma is the stored percent, so "V:Data ,500107862016,15" gives
        // 15. Text there that is not numeric makes Convert throw out of this method.
        indexStr = tmpstrValue.LastIndexOf(',');
        tmpStr = tmpstrValue.Substring(indexStr+1);
        percentage = Convert.ToInt32(tmpStr);
    }

    internal static void DisplayVolumeCapacityOnTrackBar( int percentage, Label labelText, TrackBar trackerbar )
    {

        // The label is filled from trackerbar.Value and not from the argument, so it shows what
        // the trackbar actually holds.
        trackerbar.Value = percentage;
        labelText.Text = Convert.ToString(trackerbar.Value) + "%";
    }

    // drivename ex.: C
    internal static bool WriteVolumeCapacity2System( String drivename, int percentage )
    {
        // Returns true on every path. Failures show up only as the message box.
        bool retVal = true;

        String strvalue = null;
        int i;
        int j;
        String diffarea;
        String totalsize;
        long tempVal;
        String strpercentage;
        TimeWarp.CTwBackupConfigClass tmpCompon;

        tmpCompon = new TimeWarp.CTwBackupConfigClass();

        try
        {
            tmpCompon.GetCapacityOrg2Profile( drivename, out strvalue );
            // C:"",140240621568,15
            i = strvalue.IndexOf(',');
            diffarea = strvalue.Substring( 0, i );

            j = strvalue.LastIndexOf(',');
            strpercentage = strvalue.Substring( j+1 );
            i++;
            totalsize = strvalue.Substring( i, j-i );

            // it's OK in the similiar case
            if ( percentage != System.Convert.ToInt32(strpercentage) || percentage == 0 )
            {
                drivename = drivename+":\\";
                if ( percentage == 0 )
                    percentage = 15;

                // Multiplying before dividing keeps precision in long arithmetic.
                tempVal = System.Convert.ToInt64(totalsize);
                tempVal = tempVal * percentage / 100;

                tmpCompon.ChangeDiffAreaMaximumSize( drivename, diffarea, tempVal );
            }

        }
        catch ( Exception )
        {
            // NOTE: tell end user "was not found the snapshot of the volume"
            MessageBox.Show("When create snapshot next time, the adjust drive size will be effected.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }

        return retVal;
    }

    internal static void CleanTaskScheduleInfoInProfile()
    {
        TimeWarp.CTwBackupConfigClass tmpCompon;
        tmpCompon = new TimeWarp.CTwBackupConfigClass();
        try
        {
            tmpCompon.CleanTaskScheduleInfoInProfile();
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message+"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
    }

    internal static bool EnableMonitorDrive( ref RadioButton[] allOfDriveList )
    {
        // True only when the loop and the enable call finish without an exception.
        bool retVal = false;
        int i;
        String driveName;
        String driveInfo = null;
        TimeWarp.CTwBackupConfigClass tmpCompon;
        String monitorDrive = null;
        String temp;

        try
        {
            tmpCompon = new TimeWarp.CTwBackupConfigClass();
            // Every button in the array is used, not just the ones GetSystemHddCapacity filled in.
            // Any button without a profile entry throws, and then nothing is enabled.
            for ( i = 0; i < allOfDriveList.Length; i++ )
            {
                driveName = allOfDriveList[i].Text;
                tmpCompon.GetCapacityOrg2Profile( driveName, out driveInfo );
                int tempIndex = driveInfo.IndexOf(',');
                // Each key is the profile text before its first comma, followed by "(X%3A)", where
                // %3A is the percent-encoded ':'. For C and D this gives "V1:Data
                // (C%3A)V2:(D%3A)".
                temp = driveInfo.Substring( 0, tempIndex );
                monitorDrive += temp;
                temp = "(" + driveName + "%3A)";
                monitorDrive += temp;
            }

            // monitorDrive stays null only when the array is empty. In that case no call is made,
            // but the method still returns true.
            if ( ! String.IsNullOrEmpty( monitorDrive ) )
            {
                temp = "\0\0";
                // Two NUL characters end the concatenated list.
                monitorDrive += temp;
                tmpCompon.EnableMonitorSnapshotDrive( monitorDrive );
            }
            retVal = true;
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message+"\nPlease contact Norrano Technology Inc., LTD."	, "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }

        return retVal;
    }

    internal static void DisableMonitorDrive()
    {
        TimeWarp.CTwBackupComponentsClass tmpBackupCompon;
        TimeWarp.CTwBackupConfigClass tmpCompon;
        tmpCompon = new TimeWarp.CTwBackupConfigClass();
        tmpBackupCompon	= new TimeWarp.CTwBackupComponentsClass();
        Int32 count = 0;
        Int32 index = 0;

        try
        {
            // The snapshot set is queried before deletion. If deleting throws, monitoring is left
            // enabled, because DisableMonitorSnapshotDrive comes after it in the same try.
            tmpBackupCompon.QuerySnapshotSet( out count, out index );
            tmpBackupCompon.DeleteWholeSnapshot();
            tmpCompon.DisableMonitorSnapshotDrive();
        }
        catch ( Exception except )
        {
            MessageBox.Show(except.Message+"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
    }

    // export API for checking monitor source volume
    internal static bool IsSnapshotMonitorDrive( String driveName )
    {
        // Builds the same key that EnableMonitorDrive makes for one drive, without the NUL ending,
        // and asks the config component whether that key is monitored. A missing profile entry or
        // a failed call gives false.
        String driveInfo = null;
        String monitorDrive = null;
        bool existed = false;

        TimeWarp.CTwBackupConfigClass tmpCompon;
        tmpCompon = new TimeWarp.CTwBackupConfigClass();

        try
        {
            tmpCompon.GetCapacityOrg2Profile( driveName, out driveInfo );
            int tempIndex = driveInfo.IndexOf(',');
            monitorDrive += driveInfo.Substring( 0, tempIndex );

            monitorDrive += "(" + driveName + "%3A)";

            tmpCompon.IsEnableMonitor( monitorDrive, out existed );

        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message+"\nPlease contact Norrano Technology Inc., LTD."	, "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }

        return existed;
    }

    internal static void DisableSystemRestoreTaskSchedule()
    {
        // Uses the same scheduler class as the daily and boot helpers.
        // DisableSmartRecoveryTaskSchedule uses the Ex class instead.
        TimeWarp.CTwTaskSchedulerComponentClass tmpCompon;
        tmpCompon	= new TimeWarp.CTwTaskSchedulerComponentClass();

        try
        {
            tmpCompon.DisableTrigger();
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
    }

    internal static void DisableSmartRecoveryTaskSchedule()
    {
        TimeWarp.CTwTaskSchedulerComponentExClass tmpCompon;
        tmpCompon = new TimeWarp.CTwTaskSchedulerComponentExClass();

        try
        {
            tmpCompon.DisableTrigger();
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }
    }

    internal static bool EnableSystemRestoreTaskSchedule()
    {
        // True only if EnableTrigger returns without throwing. The Smart Recovery variant below
        // follows the same rule on the Ex scheduler.
        bool retVal = false;

        try
        {
            TimeWarp.CTwTaskSchedulerComponentClass tmpCom = new TimeWarp.CTwTaskSchedulerComponentClass();
            tmpCom.EnableTrigger();
            retVal = true;
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message+"\nPlease contact Norrano Technology Inc., LTD."	, "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }

        return retVal;
    }

    internal static bool EnableSmartRecoveryTaskSchedule()
    {
        bool retVal = false;

        try
        {
            TimeWarp.CTwTaskSchedulerComponentExClass tmpCom = new TimeWarp.CTwTaskSchedulerComponentExClass();
            tmpCom.EnableTrigger();
            retVal = true;
        }
        catch ( Exception except )
        {
            MessageBox.Show( except.Message +"\nPlease contact Norrano Technology Inc., LTD.", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning); 
        }

        return retVal;
    }
    internal static bool IsWindows7()
    {
        bool retVal = false;

        // Only version 6.1 gives true. Version 6.0 and every other version, earlier or later, give
        // false.
        OperatingSystem os = System.Environment.OSVersion;
        Version	version = os.Version;

        if ( version.Major ==6 && version.Minor ==0 )	//vista
        {	// means not equal to windows 7
            retVal = false;
        }
        else if ( version.Major ==6 && version.Minor ==1 )	//windows 7
        {
            retVal = true;
        }

        return retVal;
    }
}
