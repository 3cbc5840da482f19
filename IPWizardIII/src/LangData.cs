/*
 * One language choice: its id, display name, text file path and six pairs of disabled and enabled
 * paths for search, view, LAN, wireless, exit and batch.
 */
namespace IP_Wizard_III {
    public struct LangData {
        public string vm_sId;
        public string vm_sName;
        public string vm_sLangFilePath;
        public string vm_sSearchDisablePath;
        public string vm_sSearchEnablePath;
        /// <summary>
        /// Each remaining pair lists its disabled path first, then its enabled path.
        /// </summary>
        public string vm_sViewDisablePath;
        public string vm_sViewEnablePath;
        public string vm_sLanDisablePath;
        public string vm_sLanEnablePath;
        public string vm_sWirelessDisablePath;
        public string vm_sWirelessEnablePath;
        public string vm_sExitDisablePath;
        public string vm_sExitEnablePath;
        public string vm_sBatchDisablePath;
        public string vm_sBatchEnablePath;
    }
}
