// Stand-in for the maker's TimeWarp backup engine, a COM server over the Windows snapshot service
// and task scheduler, which this machine lacks. It holds only the members that
// TimeWarpControlPannel and TimeRepair call, and keeps its state in one plain text file (a
// "key<TAB>value" line each) so that what one run writes the next run reads. The file is named by
// TIMEWARP_STATE, by default timewarp-state.txt in the user's local application data folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace TimeWarp
{
    /// <summary>
    /// Keeps each member's data in one text file of tab-separated key and value lines, read in full
    /// by TwState.Load on every Get and rewritten in full by every Set, so nothing is held in
    /// memory between calls. On load, a line with no tab, or with a tab as its first character, is
    /// skipped, and a later line for the same key overrides an earlier one; setting a value to null
    /// removes its key. Keys are grouped by prefix, such as Schedule., Area. and Capacity., and
    /// CleanTaskScheduleInfoInProfile uses that prefix to drop only the schedule entries. A key
    /// that was never set gives the default its getter passes, for example 0 snapshots or -1 for an
    /// unset diff-area size.
    /// </summary>
    public enum TW_TASK_TRIGGER_TYPE2
    {
        TASK_TRIGGER_EVENT = 0,
        TASK_TRIGGER_TIME = 1,
        TASK_TRIGGER_DAILY = 2,
        TASK_TRIGGER_WEEKLY = 3,
        TASK_TRIGGER_MONTHLY = 4,
        TASK_TRIGGER_MONTHLYDOW = 5,
    }

    public enum SrMgmt3ProcessState
    {
        SrMgmt3ProcessStateUnknown = 0,
        SrMgmt3ProcessStateFinished = 1,
    }

    internal static class TwState
    {
        internal static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("TIMEWARP_STATE");
                if (String.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "timewarp-state.txt");
                return path;
            }
        }

        internal static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                        values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            }
            return values;
        }

        internal static string Get(string key, string missing)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : missing;
        }

        internal static void Set(string key, string value)
        {
            Dictionary<string, string> values = Load();
            if (value == null)
                values.Remove(key);
            else
                values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
                lines.Add(pair.Key + "\t" + pair.Value);
            string folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(FilePath, lines.ToArray());
        }
    }

    /// <summary>The system-restore task: a daily trigger and a boot trigger.</summary>
    public class CTwTaskSchedulerComponentClass
    {
        public void GetScheduleType(out TW_TASK_TRIGGER_TYPE2 type)
        {
            // Only a daily trigger is ever written; before that there is no known type.
            type = TwState.Get("DailyStart", "") != "" ? TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY : (TW_TASK_TRIGGER_TYPE2)(-1);
        }

        public void GetDailySchedule(out uint day, out bool enable, out string startBoundary)
        {
            day = UInt32.Parse(TwState.Get("DailyDay", "0"));
            enable = Boolean.Parse(TwState.Get("DailyEnable", "False"));
            startBoundary = TwState.Get("DailyStart", "");
        }

        public void SetDailySchedule(uint day, bool enable, string startBoundary)
        {
            TwState.Set("DailyDay", day.ToString());
            TwState.Set("DailyEnable", enable.ToString());
            TwState.Set("DailyStart", startBoundary);
        }

        public void GetBootSchedule(out bool exists)
        {
            exists = Boolean.Parse(TwState.Get("BootTrigger", "False"));
        }

        public void EnableBootTrigger()
        {
            TwState.Set("BootTrigger", "True");
        }

        public void EnableTrigger()
        {
            TwState.Set("TaskEnabled", "True");
        }

        public void DisableTrigger()
        {
            TwState.Set("TaskEnabled", "False");
        }
    }

    /// <summary>The second, smart-recovery task.</summary>
    public class CTwTaskSchedulerComponentExClass
    {
        public void EnableTrigger()
        {
            TwState.Set("TaskExEnabled", "True");
        }

        public void DisableTrigger()
        {
            TwState.Set("TaskExEnabled", "False");
        }
    }

    public class CTwBackupConfigClass
    {
        public void GetSysTaskSchedule2Profile(string key, out string value)
        {
            value = TwState.Get("Schedule." + key, "");
        }

        public void SetSysTaskSchedule2Profile(string key, string value)
        {
            TwState.Set("Schedule." + key, value);
        }

        public void CleanTaskScheduleInfoInProfile()
        {
            foreach (string key in TwState.Load().Keys)
            {
                if (key.StartsWith("Schedule."))
                    TwState.Set(key, null);
            }
        }

        public void GetUniqueVolumeNameForPath(string path, out string volumeName)
        {
            volumeName = "\\\\?\\Volume{" + Path.GetPathRoot(path).TrimEnd('\\', '/', ':') + "}\\";
        }

        public void GetShadowCopyStorageInfo(string drive, out string volume, out long diffAreaMaximumSize, out long totalFreeSize, out long percentage)
        {
            DriveInfo info = new DriveInfo(drive);
            GetUniqueVolumeNameForPath(drive, out volume);
            diffAreaMaximumSize = Int64.Parse(TwState.Get("Area." + volume, "-1"));
            totalFreeSize = info.AvailableFreeSpace;
            percentage = diffAreaMaximumSize == -1 ? -1 : diffAreaMaximumSize * 100 / info.TotalSize;
        }

        public void ChangeDiffAreaMaximumSize(string drive, string volume, long size)
        {
            TwState.Set("Area." + volume, size.ToString());
        }

        public void SetCapacityOrg2Profile(string driveLetter, string capacity)
        {
            TwState.Set("Capacity." + driveLetter, capacity);
        }

        public void GetCapacityOrg2Profile(string driveLetter, out string capacity)
        {
            capacity = TwState.Get("Capacity." + driveLetter, "");
        }

        /// <summary>The list is read as the engine reads a native string: up to its first NUL.</summary>
        public void EnableMonitorSnapshotDrive(string monitorList)
        {
            int end = monitorList.IndexOf('\0');
            TwState.Set("Monitor", end < 0 ? monitorList : monitorList.Substring(0, end));
        }

        public void DisableMonitorSnapshotDrive()
        {
            TwState.Set("Monitor", null);
        }

        public void IsEnableMonitor(string monitorDrive, out bool enabled)
        {
            enabled = TwState.Get("Monitor", "").Contains(monitorDrive);
        }
    }

    public class CTwBackupComponentsClass
    {
        public void QuerySnapshotSet(out int count, out int index)
        {
            count = Int32.Parse(TwState.Get("Snapshots", "0"));
            index = count - 1;
        }

        public void DeleteWholeSnapshot()
        {
            TwState.Set("Snapshots", "0");
        }

        /// <summary>The preparation is finished once the snapshot set has been read.</summary>
        public void GetPrepareInfosProcState(out SrMgmt3ProcessState state)
        {
            int count, index;
            QuerySnapshotSet(out count, out index);
            state = SrMgmt3ProcessState.SrMgmt3ProcessStateFinished;
        }
    }
}
