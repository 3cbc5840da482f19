/*
 * Starts the Windows Forms application only after a fixed chain of startup checks, each of which
 * ends Main early if it fails. The checks run in order: a single-instance test on a named mutex,
 * the presence of four library files, silent registration of CamV.ocx, two storage and
 * customization checks, and finally a screen-size check. The screen-size step uses
 * GB.vg_nFormHeight, which the small-size step can change just before it. Only when every check
 * passes is the controller built around a new CMainForm and its form run.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace IP_Wizard_III {
    static class Program {
        private static Mutex _mutex;

        /// <summary>
        /// Window handle of the copy already running, filled in while searching processes and then
        /// passed to ShowWindow.
        /// </summary>
        private static int hwnd = 0;

        /// <summary>
        /// Command values for the Win32 ShowWindow call; several names share a value, and only
        /// SW_SHOWNORMAL is used here.
        /// </summary>
        enum CommandShow {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
        }

        [DllImport("user32")]
        public static extern int ShowWindow(int hwnd, int nCmdShow);

        [STAThread]
        static void Main() {
            bool vl_bAlreadyRunning = m_S_CheckIpwizardIsOpened();
            // A second copy ends here after bringing the first copy's window forward.
            if (vl_bAlreadyRunning) return;
            bool FileExist = false;
            // Files are checked one by one, and the first missing file stops startup with its own
            // message and code.
            FileExist = IO.m_b_s_CheckFileExist("CamV.ocx");
            if (FileExist == false) {
                MB.m_S_CrashError("Can't not find the CamV.ocx file.", "000000000062");
                return;
            }
            FileExist = IO.m_b_s_CheckFileExist("AxInterop.LorneTra.dll");
            if (FileExist == false) {
                MB.m_S_CrashError("Can't not find the AxInterop.LorneTra.dll file.", "000000000074");
                return;
            }
            FileExist = IO.m_b_s_CheckFileExist("Interop.LorneTra.dll");
            if (FileExist == false) {
                MB.m_S_CrashError("Can't not find the Interop.LorneTra.dll file.", "000000000075");
                return;
            }

            FileExist = IO.m_b_s_CheckFileExist("IPAddressControlLib.dll");
            if (FileExist == false) {
                MB.m_S_CrashError("Can't not find the IPAddressControlLib.dll file.", "000000000076");
                return;
            }


            // The path is wrapped in quotes so a folder name with spaces stays one argument, and
            // /s keeps regsvr32 from showing its result dialog.
            string CamVocxString = "\"" + IO.m_F_s_PathFromApp("CamV.ocx") + "\"";
            Cmd.Run("regsvr32 /s " + CamVocxString);


            // When either of these checks returns false, Main exits without showing a message of
            // its own.
            FileExist = IO.m_F_b_CheckFileAllExist_StoreIndexData();
            if (FileExist == false) return;

            FileExist = Customization.m_S_ReadCustomizeFile();
            if (FileExist == false) return;
            

            // This must run before the resolution check, because that check compares against the
            // height set here. For example, a 1366x768 screen has a height under 864, so the
            // smaller form height is used in that comparison.
            if (m_F_b_UseSmallSize() == true) {
                GB.SmallSize = true;
                GB.vg_nFormHeight = GB.vg_nSmallSizeHeight;
            }


            bool ResolutionNotEnough = m_F_b_IsScreenResolutionTooLow();
            if (ResolutionNotEnough == true) {
                // Portrait and landscape screens differ only in the message shown; both end
                // startup.
                bool isVerticalResolotuin = m_F_b_IsScreenVerticalResolution();
                if (isVerticalResolotuin == true) {
                    MB.m_S_Error("Error", "The screen resolution is too low.\nYou need to increase the screen resolution size.");
                    return;
                }
                else {
                    MB.m_S_Error("Error", "The screen resolution is too low.\nYou need to increase the screen resolution size to be above 1024x768.");
                    return;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            ctrlController vl_Controller = new ctrlController(new CMainForm());
            Application.Run(vl_Controller.vg_cMainFrom);
        }

        private static int temp_hwnd = 0;
        /// <summary>
        /// Falls back to temp_hwnd when no handle was found.
        /// </summary>
        private static int HaveBeenHiden(int hwnd) {
            if (hwnd == 0) hwnd = temp_hwnd;
            return hwnd;
        }

        private static bool m_S_CheckIpwizardIsOpened() {
            bool vl_bCreatedNew;
            Attribute attribute = Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(GuidAttribute));
            string id = ((GuidAttribute)attribute).Value;
            // The mutex is named after the assembly GUID, so every copy of this build contends for
            // the same name; vl_bCreatedNew is false when another process already holds it.
            _mutex = new Mutex(true, id, out vl_bCreatedNew);
            if (vl_bCreatedNew == false) {
                System.Diagnostics.Process[] process = System.Diagnostics.Process.GetProcessesByName("IP Wizard III");
                if (process.Length > 0) {
                    // The list holds this new copy too; its window is the running copy's.
                    foreach (System.Diagnostics.Process vm_cProcess in process) {
                        // If several other processes match, the last one's handle wins.
                        // MainWindowHandle is zero when that process has no main window.
                        if (vm_cProcess.Id != System.Diagnostics.Process.GetCurrentProcess().Id) hwnd = (int)vm_cProcess.MainWindowHandle;
                    }
                    hwnd = HaveBeenHiden(hwnd);
                    // SW_SHOWNORMAL (1) shows and activates the window, restoring it if it was
                    // minimized or maximized.
                    ShowWindow(hwnd, Convert.ToInt32(CommandShow.SW_SHOWNORMAL));
                }
                return true;
            }
            _mutex.ReleaseMutex();
            return false;

        }

        private static bool m_F_b_IsScreenResolutionTooLow() {
            int width;
            int height;
            width = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
            height = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
            // The screen is too small if either dimension of the primary monitor is below the
            // form's size.
            if (GB.vg_nFormWidth > width) return true;
            if (GB.vg_nFormHeight > height) return true;
            return false;
        }

        private static bool m_F_b_IsScreenVerticalResolution() {
            int width = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
            int height = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
            if (height > width) {
                return true;
            } else {
                return false;
            }
        }

        private static bool m_F_b_UseSmallSize() {
            int height = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
            // A height of 768 gives true here, and 864 or more gives false.
            if (height < 864) {
                return true;
            } else {
                return false;
            }
        }


    }
}
