/*
 * Protocol, address and port ready for an HTTP connection, plus a status string.
 */
namespace IP_Wizard_III {
    public struct HttpConnectPrepareData {
        public string status;
        public string vm_sProtocol;
        public string vm_sIp;
        public int vm_nPort;
    }
}
