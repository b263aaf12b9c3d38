/*
 * Holds the dialog's behaviour: one capacity record per detected drive sits beside the drive radio
 * buttons, the user picks a drive and sets its share with the slider, and OK applies the result
 * through Module1. Both arrays are filled in the same order and trimmed to the drive count, so
 * index i in one matches index i in the other, and the handlers rely on that. The click handler
 * sets checkFlag on the selected record and the scroll handler writes the slider value into that
 * record. Failures during OK are reported through the cancel flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace TimeWarpControlPannel
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// driveName equals the text of the matching radio button; the click handler pairs them by
        /// that text.
        /// </summary>
        public class _TWCPL_CAPACITY_INFORMATION 
        {
           public string  driveName;
           public int     percentage;
           /// <summary>
           /// True only for the record the slider currently edits.
           /// </summary>
           public bool checkFlag;
            public _TWCPL_CAPACITY_INFORMATION()
            {
                checkFlag = false;
            }
        }

        #region Event Handles
        //*************************************************
        // Event Handle registry
        //*************************************************
        private void InitializeEventHandle()
        {
           // Pressing Esc clicks the Cancel button.
           CancelButton = m_btnCancel;
        }

        //*************************************************
        // 
        // Form utility manual
        //
        //*************************************************
        private void InitializeForm()
        {
           bool bWinSeven = Module1.IsWindows7();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            // Still set after Close returns; GetCancelFlag reports it.
            m_bCancelFlag = true;
            return; // cancel and exit form
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            string timeString = "2009-08-01T02:00:00";  // fixed time only
                                 
            bool bOneFlag = true;
            int  i = 0;

            // m_isPowerOnFlag holds the enabled state read at load, so an unchanged checkbox and
            // no slider movement close without touching any setting.
            if ((m_isPowerOnFlag == m_chkEnable.Checked) && !m_isChangeFlagCapacity)
            {
                Close(); // No any change
                return;
            }
            
            // The boot trigger is added only if none was found at load. It and the daily schedule
            // are written before the enable branch, so both are written even if the user then
            // answers No.
            if (!m_bBootTrigger)
            {
                Module1.SetSystemBootTrigger();
            }
            Module1.SetDailyScheduleEx01(timeString, true);

            if (m_chkEnable.Checked)
            {
                if (m_isChangeFlagCapacity)
                {
                    // Every drive's share is written, not only the edited one. On the first failed
                    // write, the loop stops, the remaining drives keep their old values and
                    // m_bCancelFlag is set. The enabling steps below still run after that.
                    for (i = 0; i < m_VolumeCapacity.Length; i++)
                    {
                        _TWCPL_CAPACITY_INFORMATION tTwCapacity = m_VolumeCapacity[i];
                  
                        bOneFlag = Module1.WriteVolumeCapacity2System(tTwCapacity.driveName, tTwCapacity.percentage);
                        if (!bOneFlag)
                        {
                            m_bCancelFlag = true;
                            Close();
                            break;
                        }
                    }
                }

                // Each enable step runs whatever the earlier ones returned; a failure only sets
                // the cancel flag.
                if (Module1.EnableSystemRestoreTaskSchedule() == false)
                {
                    m_bCancelFlag = true;
                }

                if (Module1.EnableSmartRecoveryTaskSchedule() == false)
                {
                    m_bCancelFlag = true;
                }

                if (Module1.EnableMonitorDrive(ref m_allOfDriveList) == false)
                {
                    m_bCancelFlag = true;
                }

                Module1.CleanTaskScheduleInfoInProfile();
                Close(); // all operations have done
            }
            else
            {
                DialogResult nResult = MessageBox.Show("It will 'Delete' all snapshot.\n Do you want to do this?",
                                                        "Warning", 
                                                        MessageBoxButtons.YesNo, 
                                                        MessageBoxIcon.Warning);
                if (nResult == DialogResult.Yes)
                {
                   // Only the first drive's monitoring state decides whether monitoring is
                   // disabled.
                   if (Module1.IsSnapshotMonitorDrive(m_VolumeCapacity[0].driveName))
                     {
                        Module1.DisableMonitorDrive();
                     }
 
                   Module1.DisableSystemRestoreTaskSchedule();
                   Module1.DisableSmartRecoveryTaskSchedule();
                   Module1.CleanTaskScheduleInfoInProfile();

                   m_bCancelFlag = true;
                   Close(); // all operations have done
                }
                else
                {
                    // Answering No restores the enabled state and records it as the loaded state,
                    // so a following OK without slider movement just closes.
                    m_isPowerOnFlag = true;
                    m_chkEnable.Checked = true;
                    m_grpCapacity.Enabled = true;
                }
            }
         }

        private void m_trbCapacity_Scroll(object sender, EventArgs e)
        {
            int i;
            
            // Set flag
            m_isChangeFlagCapacity = true;
            // Example: moving the slider to 30 shows "30%" and stores 30 on the flagged record; if
            // no record is flagged, only the label changes.
            m_lblPercentage.Text = String.Format("{0}%", m_trbCapacity.Value);
            
            // Find out partition which has to be changed capacity
            for (i = 0; i < m_VolumeCapacity.Length; i++)
            {
                if (m_VolumeCapacity[i].checkFlag)
                    break;
            }
            // Update capacity information
            if (i < m_VolumeCapacity.Length)
            {
                m_VolumeCapacity[i].percentage = m_trbCapacity.Value;
            }
        }

        private void InitialGlobalVariables()
        {
            // Sized for the 24 drive buttons; GetHddCapacity fills and then trims both arrays, so
            // this must run before it.
            m_allOfDriveList = new RadioButton[24];
            m_VolumeCapacity = new _TWCPL_CAPACITY_INFORMATION[24];

            // Initialize drive list
            m_allOfDriveList[0] = m_rdoVolume_1;
            m_allOfDriveList[1] = m_rdoVolume_2;
            m_allOfDriveList[2] = m_rdoVolume_3;
            m_allOfDriveList[3] = m_rdoVolume_4;
            m_allOfDriveList[4] = m_rdoVolume_5;
            m_allOfDriveList[5] = m_rdoVolume_6;
            m_allOfDriveList[6] = m_rdoVolume_7;
            m_allOfDriveList[7] = m_rdoVolume_8;
            m_allOfDriveList[8] = m_rdoVolume_9;
            m_allOfDriveList[9] = m_rdoVolume_10;
            m_allOfDriveList[10] = m_rdoVolume_11;
            m_allOfDriveList[11] = m_rdoVolume_12;
            m_allOfDriveList[12] = m_rdoVolume_13;
            m_allOfDriveList[13] = m_rdoVolume_14;
            m_allOfDriveList[14] = m_rdoVolume_15;
            m_allOfDriveList[15] = m_rdoVolume_16;
            m_allOfDriveList[16] = m_rdoVolume_17;
            m_allOfDriveList[17] = m_rdoVolume_18;
            m_allOfDriveList[18] = m_rdoVolume_19;
            m_allOfDriveList[19] = m_rdoVolume_20;
            m_allOfDriveList[20] = m_rdoVolume_21;
            m_allOfDriveList[21] = m_rdoVolume_22;
            m_allOfDriveList[22] = m_rdoVolume_23;
            m_allOfDriveList[23] = m_rdoVolume_24;
        }

        private void GetSchedulesTypes()
        {
            int nTriggerType = Module1.GetSystemScheduleType();
            ValueType dailyEnable = null;

           // Only a daily trigger is stored in m_taskTriggerType; weekly and both monthly types
           // leave it at its default, and any other value shows a warning while loading goes on.
           switch (nTriggerType)
           {
           case (int)TimeWarp.TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY:
                m_taskTriggerType = TimeWarp.TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY;
                Module1.GetDailyScheduleEx01(ref dailyEnable);
                break;

           case (int)TimeWarp.TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_WEEKLY:
           case (int)TimeWarp.TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLY:
           case (int)TimeWarp.TW_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLYDOW:
                break;

           default:
                // not find task schedule
                MessageBox.Show("Not is our system schedule.",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
           }
        }

        protected void GetHddCapacity()
        {
            int i=0, nCount;
            ValueType percentage = null;
            
            // Receives the slider, label and buttons and returns the drive count; the text of each
            // of the first nCount buttons is then used as a drive name.
            nCount = Module1.GetSystemHddCapacity(m_trbCapacity, m_lblPercentage, ref m_allOfDriveList);
            for (i = 0; i < nCount; i++)
            {
                m_VolumeCapacity[i] = new _TWCPL_CAPACITY_INFORMATION();
                Module1.GetSystemPercentage(m_allOfDriveList[i].Text, ref percentage);
                m_VolumeCapacity[i].driveName  = m_allOfDriveList[i].Text;
                // If percentage is still null here, the cast throws and the constructor disposes
                // the form.
                m_VolumeCapacity[i].percentage = (int)percentage;
                if (!Module1.IsSnapshotMonitorDrive(m_VolumeCapacity[i].driveName))
                { 
                    // Drives without snapshot monitoring are drawn white on maroon.
                    m_allOfDriveList[i].BackColor = Color.Maroon;
                    m_allOfDriveList[i].ForeColor = Color.White;

                } 
                if (i == 0)
                {
                    m_allOfDriveList[0].Checked = true;
                    m_VolumeCapacity[0].checkFlag = true;
                }
                
            }
            //Resize array
            Array.Resize(ref m_VolumeCapacity, nCount);
            Array.Resize(ref m_allOfDriveList, nCount);
        }

        protected void GetBootSchedule()
        {
            // The OK handler adds a boot trigger only when this is false.
            m_bBootTrigger = Module1.GetSystemBootTriggerEx01();
        }
        
        protected void CheckEnableSrApp()
        {
          int  i;
          int  nSize =  m_VolumeCapacity.Length;

          for (i = 0; i < nSize; i++)
          {
            if (Module1.IsSnapshotMonitorDrive(m_VolumeCapacity[i].driveName))
            {
               m_isPowerOnFlag = true;
               m_chkEnable.Checked = true;
               break;
            }
          }          
          // i reaches nSize only when no drive is monitored, including when there are no drives.
          if (i == nSize)
          {
             m_isPowerOnFlag = false;
             m_chkEnable.Checked = false;
             // The checkbox starts unchecked, so setting it false raises no CheckedChanged and the
             // group must be disabled here.
             m_grpCapacity.Enabled = false;
          }
         }
        
        private void AllDriveCapacityClick(object sender, EventArgs e)
        {
            int i = 0, j = 0, k;

            // Find out user select
            for (i = 0; i < m_allOfDriveList.Length; i++)
            {
                if (m_allOfDriveList[i].Checked)
                {
                    break;
                }
            }
            if (i < m_allOfDriveList.Length)
            {
               for (j = 0; j < m_VolumeCapacity.Length; j++)
               {
                    _TWCPL_CAPACITY_INFORMATION tTwCapacity = m_VolumeCapacity[j];
                    int percentage = tTwCapacity.percentage;

                    // i is the first checked button; records before the matching name get their
                    // flag cleared in the else branch.
                    if (string.Compare(m_allOfDriveList[i].Text,tTwCapacity.driveName) == 0)
                    {
                      //Update UI information
                      if (percentage >= 15)
                      {
                        m_trbCapacity.Minimum = 15;
                        m_lblPercentageLow.Text = "15%";
                      }                        
                      else
                      {
                        // Lowering the minimum keeps the value assignment in range: a share of 10
                        // gives minimum 10, label "10%" and value 10. A share above the maximum of
                        // 50 would be rejected by TrackBar.Value.
                        m_trbCapacity.Minimum = percentage;
                        m_lblPercentageLow.Text = percentage.ToString() + "%";
                      }
                     // A share of 0 disables the slider.
                     m_trbCapacity.Enabled = m_VolumeCapacity[j].percentage != 0;
                    
                      m_trbCapacity.Value = percentage;
                      m_lblPercentage.Text = (m_trbCapacity.Value).ToString() + "%";
                     
                      m_VolumeCapacity[j].checkFlag = true;
                      // Stepping past the match before break lets the tail loop clear only records
                      // after it.
                      j++;
                      break;
                    }
                    else //Uncheck state
                    {
                        m_VolumeCapacity[j].checkFlag = false;
                    }                   
               }
            }

            // If no button is checked, j is still 0 and every flag is cleared.
            for(k=j; k < m_VolumeCapacity.Length; k++)
            {
                m_VolumeCapacity[k].checkFlag = false;
            }
         }
        
        /// <summary>
        /// Both group boxes subscribe to this handler; it does nothing.
        /// </summary>
        private void AllGroup_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        private void m_chkEnable_CheckedChanged(object sender, EventArgs e)
        {
           int i=0;

           if (m_chkEnable.Checked)
           {
           m_grpCapacity.Enabled = true;
           for (i = 0; i < m_VolumeCapacity.Length; i++)
              {
                 if (m_VolumeCapacity[i].checkFlag)
                  {
                    // Setting Checked in code does not raise Click, so AllDriveCapacityClick does
                    // not run and the slider keeps its values.
                    m_allOfDriveList[i].Checked = true;
                    break;
                  }
              }
           }
           else
           {
               m_grpCapacity.Enabled = false;
               // checkFlag is left as is, so checking Enable again reselects the same drive by
               // index.
               for (i = 0; i < m_allOfDriveList.Length; i++)
               {
                    m_allOfDriveList[i].Checked = false;
               }
           }
        }
        #endregion
 }
}
