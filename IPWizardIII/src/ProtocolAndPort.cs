/*
 * Pairs a protocol name with the numeric port it uses.
 */
namespace IP_Wizard_III {
    public struct ProtocolAndPort {
        public string vm_sProtocol;
        public int vm_nPort;
    }
}
