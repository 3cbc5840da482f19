/*
 * Wraps MessageBox.Show in static helpers that pick the button set and icon, taking the title
 * before the message while Show takes the message first. The crash helpers put the reason and a
 * code into a fixed two-line text under the title "Error", and m_S_CrashErrorAndExit ends the
 * process with exit code 1 once the user closes the modal box.
 */
using System;
using System.Windows.Forms;

namespace IP_Wizard_III
{
    public class MB
    {
        public static void m_S_Error(string vm_sTitle, string vm_sMsg)
        {
            MessageBox.Show(vm_sMsg, vm_sTitle, System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
        }

        public static void m_S_Warning(string vm_sTitle, string vm_sMsg)
        {
            MessageBox.Show(vm_sMsg, vm_sTitle, System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        public static System.Windows.Forms.DialogResult m_S_Warning(string vm_sTitle, string vm_sMsg, MessageBoxButtons vm_cButton)
        {
            // Returns the clicked button, so the caller can branch on it.
            return MessageBox.Show(vm_sMsg, vm_sTitle, vm_cButton, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        public static void m_S_Information(string vm_sTitle, string vm_sMsg)
        {
            MessageBox.Show(vm_sMsg, vm_sTitle, System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Information);
        }

        public static void m_S_CrashError(string vm_sErrorReason, string vm_sErrorCode)
        {
            // Only shows the message; callers that must stop, like Finder, call Environment.Exit
            // themselves.
            MessageBox.Show("Error reason: " + vm_sErrorReason + "\nError code: " + vm_sErrorCode, "Error", System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
        }

        public static void m_S_CrashErrorAndExit(string vm_sErrorReason, string vm_sErrorCode)
        {
            MessageBox.Show("Error reason: " + vm_sErrorReason + "\nError code: " + vm_sErrorCode, "Error", System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
            System.Environment.Exit(1);
        }

        public static void m_S_FileFormatError(
            string vm_sFile,
            string vm_sErrorReason,
            string vm_sErrorCode,
            int vm_nErrorLine,
            string vm_sErrorText)
        {
            MessageBox.Show("Error type:The file format error."
                + "\nFile: " + vm_sFile
                + "\nError reason: " + vm_sErrorReason
                + "\nError code: " + vm_sErrorCode
                + "\nError line: " + (vm_nErrorLine + 1).ToString()
                + "\nError text: " + vm_sErrorText,
                "Error", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
