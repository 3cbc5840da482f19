/*
 * One device's entry in a batch run: how to reach it, its login, a path, its position and its
 * outcome status.
 */
namespace IP_Wizard_III {
    public struct BatchConnectData {
        public string vm_sProtocol;
        public string vm_sIp;
        public int vm_nPort;
        public string vm_sMac;
        public string vm_sUser;
        public string vm_sPassword;
        public string vm_sPath;
        public int vm_nItemIndex;
        public string vm_sStatus;
    }
}
