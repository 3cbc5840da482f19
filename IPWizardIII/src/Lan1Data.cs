/*
 * Wired network settings kept as text, with a flag for static addressing.
 */
namespace IP_Wizard_III {
    public struct Lan1Data {
        public bool IsStaticIp;
        public string vm_sIp;
        public string vm_sMask;
        public string vm_sGateway;
        public string vm_sDns1;
        public string vm_sDns2;
    }
}
