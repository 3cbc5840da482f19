/*
 * Byte-exact header that starts every browse packet, packed without padding.
 */
namespace IP_Wizard_III {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Packed size is 20 bytes: 4+2 array bytes, a 2-byte length, 4 ID bytes, then four 2-byte
    /// fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BrowseHeader {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vm_bTag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] vm_bVer;
        public short vm_nLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vm_bProductID;
        public short vm_nCommand;
        public short vm_nResult;
        public short vm_nDataType;
        public short vm_nDataLen;
    }
}
