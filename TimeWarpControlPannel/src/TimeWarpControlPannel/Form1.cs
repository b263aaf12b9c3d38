/*
 * Builds the dialog and loads its state in a fixed order: controls, then the drive arrays,
 * schedule and boot-trigger state, per-drive capacities, and last the Enable checkbox, which needs
 * the capacities already read.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TimeWarpControlPannel
{
    public partial class Form1 : Form
    {
        private bool m_isPowerOnFlag;
        private bool m_isChangeFlagCapacity;
        private bool m_bBootTrigger;
        private bool m_bCancelFlag;
        
        private TimeWarp.TW_TASK_TRIGGER_TYPE2 m_taskTriggerType;
        private _TWCPL_CAPACITY_INFORMATION[] m_VolumeCapacity;
        RadioButton[] m_allOfDriveList;

        public Form1()
        {
            m_bCancelFlag = false;

            try
            {
                // .Net
                InitializeComponent();
                InitializeEventHandle();

                // manual
                InitializeForm();

                m_taskTriggerType = default(TimeWarp.TW_TASK_TRIGGER_TYPE2);
                m_isPowerOnFlag = false;
                m_isChangeFlagCapacity = false;
                m_bBootTrigger = false;

                // Initialize global variables
                InitialGlobalVariables();

                // Get scheduling type
                GetSchedulesTypes();
                GetBootSchedule();

                // Get drive and capacity
                GetHddCapacity();

                CheckEnableSrApp();
            }
            catch
            {
                // Any failure while loading disposes the half-built form and rethrows, so the
                // caller never gets it.
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Returned as a one-byte bool; true after Cancel, a failed capacity write or enable step,
        /// or a confirmed disable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCancelFlag()
        {
            return m_bCancelFlag;
        }
    } // end of class Form1
}
