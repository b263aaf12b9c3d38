/*
 * Drives the preference dialog and its Module1 helpers by reflection and checks what they leave in
 * the state file, which State() reads and WriteState fills. Main is reached through Module1, and
 * MainDriven answers the message boxes with one result while a callback works the open form.
 * WithDrives fills the form's drive fields by hand before any test touches shares or monitoring.
 * Each capacity entry holds a name, a size and a share, so in TwoDrives C is 1000 at 20 percent
 * and D is 2000 at 30 percent.
 */
using System;
using System.Windows.Forms;
using TimeWarp;
using PreferenceForm = TimeWarpControlPannel.Form1;
using Xunit;

namespace Smart6.Tests
{
    /// <summary>TimeWarpControlPannel, the Smart Recovery Preference dialog, over the TimeWarp stand-in.</summary>
    public class PreferenceTests : TestBase
    {
        /// <summary>
        /// Module1 sits in the assembly's global namespace, so it is looked up by its bare name.
        /// </summary>
        private static readonly Type Module1 = typeof(PreferenceForm).Assembly.GetType("Module1");
        private const string Warning = "This utility is part of the Smart 6 application.";

        /// <summary>
        /// Module1.Main takes one string array, so args is wrapped in an object[] to be passed as a
        /// single argument rather than spread.
        /// </summary>
        private static int Main(params string[] args)
        {
            return (int)Call(Module1, "Main", new object[] { args });
        }

        private int MainDriven(DialogResult answer, Action<PreferenceForm> drive)
        {
            int code = -1;
            Run(() => code = Main("GBSMART6"), answer, f => drive((PreferenceForm)f));
            return code;
        }

        /// <summary>
        /// Gives the dialog the drives that GetHddCapacity would list on Windows (Mono shows no
        /// NTFS drive), each read through Module1 from the capacity string in the profile.
        /// </summary>
        private static void WithDrives(PreferenceForm form, params string[] letters)
        {
            RadioButton[] buttons = new RadioButton[letters.Length];
            PreferenceForm._TWCPL_CAPACITY_INFORMATION[] capacity = new PreferenceForm._TWCPL_CAPACITY_INFORMATION[letters.Length];
            for (int i = 0; i < letters.Length; i++)
            {
                // GetSystemPercentage fills its second argument as an out value, which reflection
                // writes back into args[1]; that is why the share is read from the array and not
                // from this local.
                object percentage = null;
                buttons[i] = Get<RadioButton>(form, "m_rdoVolume_" + (i + 1));
                buttons[i].Text = letters[i];
                object[] args = { letters[i], percentage };
                Call(Module1, "GetSystemPercentage", args);
                // For D in TwoDrives this reads 30, the value the slider shows once D is chosen.
                capacity[i] = new PreferenceForm._TWCPL_CAPACITY_INFORMATION { driveName = letters[i], percentage = (int)args[1] };
            }
            capacity[0].checkFlag = true;
            Set(form, "m_allOfDriveList", buttons);
            Set(form, "m_VolumeCapacity", capacity);
            Call(form, "CheckEnableSrApp");
        }

        private void TwoDrives()
        {
            new CTwTaskSchedulerComponentClass().SetDailySchedule(1, true, "2009-08-01T02:00:00");
            WriteState("Capacity.C=volC:Sys ,1000,20", "Capacity.D=volD:Data ,2000,30",
                "Monitor=volC:Sys (C%3A)volD:Data (D%3A)", "Snapshots=3", "TaskEnabled=True", "TaskExEnabled=True");
        }

        [Fact]
        public void WithoutGbsmart6_WarnsAndExitsZero()
        {
            int code = -1;
            Assert.Equal(new[] { Warning }, Run(() => code = Main()));
            Assert.Equal(0, code);
            // The argument is matched case-sensitively: lowercase gets the same warning and exit
            // code 0 as no argument.
            Assert.Equal(new[] { Warning }, Run(() => code = Main("gbsmart6")));
            Assert.Equal(0, code);
        }

        [Fact]
        public void Gbsmart6_OpensAfterReadingTheSchedule_CancelExitsOne()
        {
            new CTwTaskSchedulerComponentClass().SetDailySchedule(1, true, "2009-08-01T02:00:00");
            new CTwTaskSchedulerComponentClass().EnableBootTrigger();
            bool bootTrigger = false;

            int code = MainDriven(DialogResult.OK, f =>
            {
                bootTrigger = Get<bool>(f, "m_bBootTrigger");
                Call(f, "m_btnCancel_Click", f, EventArgs.Empty);
            });

            Assert.True(bootTrigger);
            Assert.Equal(1, code);
            // Opening the dialog copies the daily schedule into the profile as day, enable flag
            // and start, joined by commas.
            Assert.Equal("1,True,2009-08-01T02:00:00", State()["Schedule.DailyInfo"]);
        }

        [Fact]
        public void WithoutSchedule_Warns_AndOkUnchangedClosesWritingNothing()
        {
            int code = -1;
            string[] shown = Run(() => code = Main("GBSMART6"), DialogResult.OK,
                f => Call(f, "m_btnOK_Click", f, EventArgs.Empty)).ToArray();

            // With no schedule stored the dialog warns, and OK with nothing changed exits 0
            // without ever creating the state file.
            Assert.Equal(new[] { "Not is our system schedule." }, shown);
            Assert.Equal(0, code);
            Assert.False(System.IO.File.Exists(StateFile));
        }

        [Fact]
        public void EnableOk_RegistersTheBootTriggerAndEnablesBothTasks()
        {
            new CTwTaskSchedulerComponentClass().SetDailySchedule(1, true, "2010-01-01T00:00:00");

            int code = MainDriven(DialogResult.OK, f =>
            {
                Get<CheckBox>(f, "m_chkEnable").Checked = true;
                Call(f, "m_btnOK_Click", f, EventArgs.Empty);
            });

            Assert.Equal(0, code);
            var state = State();
            Assert.Equal("True", state["BootTrigger"]);
            // Enabling writes the dialog's own daily start over the one stored before and drops
            // Schedule.DailyInfo from the profile.
            Assert.Equal("2009-08-01T02:00:00", state["DailyStart"]);
            Assert.Equal("True", state["TaskEnabled"]);
            Assert.Equal("True", state["TaskExEnabled"]);
            Assert.False(state.ContainsKey("Schedule.DailyInfo"));
        }

        [Fact]
        public void DisableOkYes_DeletesSnapshotsStopsMonitoringAndExitsOne()
        {
            TwoDrives();

            int code = MainDriven(DialogResult.Yes, f =>
            {
                WithDrives(f, "C", "D");
                Get<CheckBox>(f, "m_chkEnable").Checked = false;
                Call(f, "m_btnOK_Click", f, EventArgs.Empty);
            });

            Assert.Equal(1, code);
            var state = State();
            // Disabling with Yes empties the snapshot set, removes Monitor and turns both tasks
            // off.
            Assert.Equal("0", state["Snapshots"]);
            Assert.False(state.ContainsKey("Monitor"));
            Assert.Equal("False", state["TaskEnabled"]);
            Assert.Equal("False", state["TaskExEnabled"]);
        }

        [Fact]
        public void DisableOkNo_ComesBackEnabled()
        {
            TwoDrives();
            PreferenceForm form = null;
            Run(() => form = new PreferenceForm());
            WithDrives(form, "C", "D");
            CheckBox enable = Get<CheckBox>(form, "m_chkEnable");
            Assert.True(enable.Checked);

            enable.Checked = false;
            Run(() => Call(form, "m_btnOK_Click", form, EventArgs.Empty), DialogResult.No);

            // Answering No undoes the uncheck: the box and the capacity group come back, and the
            // snapshots and task stay as they were.
            Assert.True(enable.Checked);
            Assert.True(Get<GroupBox>(form, "m_grpCapacity").Enabled);
            Assert.Equal("3", State()["Snapshots"]);
            Assert.Equal("True", State()["TaskEnabled"]);
        }

        [Fact]
        public void DriveShare_SliderSetsTheChosenDrive_OkWritesItsAreaAndTheMonitoredList()
        {
            TwoDrives();
            PreferenceForm form = null;
            Run(() => form = new PreferenceForm());
            WithDrives(form, "C", "D");
            TrackBar slider = Get<TrackBar>(form, "m_trbCapacity");

            Get<RadioButton>(form, "m_rdoVolume_2").Checked = true;
            Call(form, "AllDriveCapacityClick", form, EventArgs.Empty);
            Assert.Equal(30, slider.Value);
            slider.Value = 40;
            Call(form, "m_trbCapacity_Scroll", form, EventArgs.Empty);
            Run(() => Call(form, "m_btnOK_Click", form, EventArgs.Empty));

            var state = State();
            // 40 percent of D's size 2000 gives an area of 800; C, never moved, gets no Area entry
            // at all.
            Assert.Equal("800", state["Area.volD:Data "]);
            Assert.False(state.ContainsKey("Area.volC:Sys "));
            Assert.Equal("volC:Sys (C%3A)volD:Data (D%3A)", state["Monitor"]);
        }

        [Fact]
        public void ShareBelowFifteen_LowersTheSliderMinimum_AndZeroDisablesIt()
        {
            new CTwTaskSchedulerComponentClass().SetDailySchedule(1, true, "2009-08-01T02:00:00");
            WriteState("Capacity.C=volC: ,1000,10", "Capacity.D=volD: ,1000,0", "Monitor=volC: (C%3A)");
            PreferenceForm form = null;
            Run(() => form = new PreferenceForm());
            WithDrives(form, "C", "D", "E");
            TrackBar slider = Get<TrackBar>(form, "m_trbCapacity");

            Get<RadioButton>(form, "m_rdoVolume_1").Checked = true;
            Call(form, "AllDriveCapacityClick", form, EventArgs.Empty);
            // C's stored share of 10 is under fifteen, so the slider's minimum drops to 10 and the
            // slider stays usable.
            Assert.Equal(10, slider.Minimum);
            Assert.True(slider.Enabled);

            Get<RadioButton>(form, "m_rdoVolume_2").Checked = true;
            Call(form, "AllDriveCapacityClick", form, EventArgs.Empty);
            // A share of 0 disables the slider.
            Assert.False(slider.Enabled);

            // E has no profile entry: it reads as a share of 0.
            Get<RadioButton>(form, "m_rdoVolume_3").Checked = true;
            Call(form, "AllDriveCapacityClick", form, EventArgs.Empty);
            Assert.False(slider.Enabled);
        }

        [Fact]
        public void WriteVolumeCapacity_ZeroMeansFifteenPercent_SameShareWritesNothing()
        {
            WriteState("Capacity.C=volC: ,1000,20");

            Call(Module1, "WriteVolumeCapacity2System", "C", 20);
            // Writing the share already stored, 20, changes nothing; 0 stands for 15 percent, so
            // C's 1000 gives an area of 150.
            Assert.False(State().ContainsKey("Area.volC: "));
            Call(Module1, "WriteVolumeCapacity2System", "C", 0);
            Assert.Equal("150", State()["Area.volC: "]);
        }

        [Fact]
        public void DailySchedule_IsWrittenOnlyWhenItDiffersFromDailyInfo()
        {
            new CTwTaskSchedulerComponentClass().SetDailySchedule(1, true, "2010-01-01T00:00:00");
            WriteState("Schedule.DailyInfo=1,True,2009-08-01T02:00:00");

            Call(Module1, "SetDailyScheduleEx01", "2009-08-01T02:00:00", true);
            // DailyInfo already holds this start with enable true, so nothing is written and
            // DailyStart keeps the older value; the second call differs only in the flag and so
            // rewrites both the start and DailyEnable.
            Assert.Equal("2010-01-01T00:00:00", State()["DailyStart"]);
            Call(Module1, "SetDailyScheduleEx01", "2009-08-01T02:00:00", false);
            Assert.Equal("2009-08-01T02:00:00", State()["DailyStart"]);
            Assert.Equal("False", State()["DailyEnable"]);
        }

        [Fact]
        public void MonitoredList_NeedsEachDrivesProfile_AndKnowsOnlyListedDrives()
        {
            WriteState("Capacity.C=volC: ,1000,20", "Monitor=volC: (C%3A)");
            RadioButton[] drives = { new RadioButton { Text = "C" }, new RadioButton { Text = "E" } };
            object[] args = { drives };

            // C has a capacity entry but E does not, so building the monitored list fails with one
            // message and returns false.
            string shown = Assert.Single(Run(() => Assert.False((bool)Call(Module1, "EnableMonitorDrive", args))));
            Assert.EndsWith("\nPlease contact Norrano Technology Inc., LTD.", shown);
            // The answer comes from the Monitor entry alone: E stays false even after it gets a
            // capacity entry, because Monitor does not name it.
            Assert.True((bool)Call(Module1, "IsSnapshotMonitorDrive", "C"));
            WriteState("Capacity.E=volE: ,1000,20");
            Assert.False((bool)Call(Module1, "IsSnapshotMonitorDrive", "E"));
        }
    }
}
