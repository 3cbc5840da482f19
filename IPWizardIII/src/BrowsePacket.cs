/*
 * Complete browse packet: header, basic payload and extended information back to back, 1031
 * marshalled bytes.
 */
namespace IP_Wizard_III {
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BrowsePacket {
        public BrowseHeader vm_tHeader;
        public BrowseBasicPayload vm_tPayload;
        public ExtInformation vm_tExtInfo;
    }
}
