/*
 * Byte-exact extended device information that follows the basic payload in a browse packet,
 * covering the admin account, wireless, DNS, brand, title, HTTPS and firmware fields. The struct
 * takes the default ANSI character set, so each char field and each char array element marshals as
 * one byte. Packed with no padding, this gives 940 bytes in all.
 */
namespace IP_Wizard_III {
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ExtInformation {
        /// <summary>
        /// Char arrays are marshalled as fixed blocks of single-byte characters, SizeConst bytes
        /// each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x24)]
        public char[] vm_sAdminName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x10)]
        public char[] vm_sAdminPasswd;
        public char vm_sWLanEnable;
        public char vm_sWlanOpMode;
        public char vm_sWlanAuthMethod;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x21)]
        public char[] vm_sWlanSsid;
        /// <summary>
        /// Pack = 1 lets these 2-byte fields sit at odd offsets between single-byte chars, with no
        /// alignment gaps.
        /// </summary>
        public short vm_nWlanDomain;
        public char vm_sWlanChannel;
        public short vm_nWlanEncryptMethod;
        public char vm_sWlanDefKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1b)]
        public char[] vm_sWlanWepKey1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1b)]
        public char[] vm_sWlanWepKey2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1b)]
        public char[] vm_sWlanWepKey3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1b)]
        public char[] vm_sWlanWepKey4;
        public uint vm_nDns1;
        public uint vm_nDns2;
        public uint vm_nBonjouIP;
        public char vm_sMegaMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public char[] vm_sBrand;
        /// <summary>
        /// Unlike the char arrays, this title and vm_sFwVersion are raw bytes, so marshalling
        /// applies no character conversion to them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] vm_sExDeviceTitle;
        public char vm_sDipsEnable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] vm_sDIPS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] vm_sHttps;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] vm_sHttpsenable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] vm_sSystemBoaGroupPolicy;
        public ushort vm_nHttpsport;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
        public byte[] vm_sFwVersion;
        /// <summary>
        /// This 599-byte block fixes the offset of the final field at 939.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x257)]
        public byte[] vm_bUnused;
        public byte vm_tSearchType;
    }
}
