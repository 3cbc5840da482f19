/*
 * Byte-exact layout of the basic device fields in a browse reply, packed without padding so
 * marshalling maps it field for field.
 */
namespace IP_Wizard_III {
    using System.Runtime.InteropServices;

    /// <summary>
    /// With Pack = 1 the payload is 71 bytes: 2+6+16+32 array bytes, then 1+4+2+4+4 for the
    /// scalars.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BrowseBasicPayload {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] vm_bVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] vm_bMAC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public byte[] vm_bDeviceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] vm_bDescription;
        public byte vm_bIP_Stat;
        public uint vm_nIP_Addr;
        public ushort vm_nWebPort;
        public uint vm_nNetMask;
        public uint vm_nGateway;
    }
}
