/*
 * Holds the titles and message texts for the program's dialog boxes and shows them as WPF message
 * boxes with a single OK button. The texts are public instance fields, so a caller passes, say,
 * SR_RESTORE_FAILED to MessageBoxShow, which uses the error title and icon. The two-argument
 * overload chooses the icon by comparing the given title against the six title fields.
 */
using System;
using System.Windows;

namespace SmartRecovery
{
    class ErrMessageShow
    {      
        /// <summary>
        /// These six titles are the only values the two-argument MessageBoxShow recognizes; a
        /// caller's title must equal one of them by value.
        /// </summary>
        public String SR_ERROR_TITLE = "Smart Recovery - Error";
        public String SR_INFORMATION_TITLE = "Smart Recovery - Information";
        public String SR_NONE_TITLE = "Smart Recovery - None";
        public String SR_QUESTION_TITLE = "Smart Recovery - Question";
        public String SR_STOP_TITLE = "Smart Recovery - Stop";
        public String SR_WARNING_TITLE = "Smart Recovery - Warning";

        /// <summary>
        /// Message texts meant for the message argument; several tell the user which button to
        /// press and what happens next.
        /// </summary>
        public string SR_NONE_RESTOREPOINT =
"Restore points are missing or deleted. Press 'OK' button to turn off this application.";
        public string SR_WRONG_OPERATION_SYSTEM =
"This application is only supported in Windows Vista or later version. Press 'OK' button to exit.";
        public string SR_REBOOT_COMPUTER =
"You may need to reboot computer in order for the screen resolution change to take effect.";
        public string SR_CHANGE_SCREEN_FAILED =
"Change screen resolution failed. Not allowed to use this application.";
        public string SR_RESTORE_FAILED =
"Restore Failed.";
        public string SR_COPY_FAILED = 
"The operting system denies access because of an I/O error or a specific type of security error.";     
        public string SR_COPY_SUCCESSED =
"Copy is successed.";

        public string SR_COPY_DENIED =
"Access is denied. You cannot copy root folder.";

        public string SR_COPY_SECURE_FOLDER =
"You cannot copy 'RECYCLER' or 'Documents and Settings' folder. The other copy will be continue.";

        public string SR_WRONG_MOTHERBOARD =
"This software application can be used with Fabrikam motherboards only. Please check with your motherboard manufacturer.";
        
        /// <summary>
        /// Always uses the error title and icon, whatever the message.
        /// </summary>
        public void MessageBoxShow(string message)
        {  
            MessageBox.Show(message, SR_ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        /// <summary>
        /// Same as MessageBoxShow but with the information title and icon.
        /// </summary>
        public void MessageBoxInfoShow(string message)
        {
            MessageBox.Show(message, SR_INFORMATION_TITLE, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Matching is by string value and exact case, and a title equal to none of the six fields
        /// shows no box at all. For example, MessageBoxShow(SR_RESTORE_FAILED, SR_WARNING_TITLE)
        /// shows the warning icon with the warning title.
        /// </summary>
        public void MessageBoxShow(string message, string title)
        {
            if (title == SR_ERROR_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;                
            }
            if (title == SR_INFORMATION_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
                return; 
            }
            if (title == SR_NONE_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.None);
                return; 
            }
            if (title == SR_QUESTION_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Question);
                return; 
            }
            if (title == SR_STOP_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Stop);
                return; 
            }
            if (title == SR_WARNING_TITLE)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning); 
            }
        }
 }
}
