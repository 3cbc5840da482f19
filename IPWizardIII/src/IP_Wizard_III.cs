/*
 * Holds shared application state and helpers for moving network values between text, integer and
 * byte forms. GB keeps static settings plus one BrowsePacketManager, Configini and Bonjour
 * instance. These are created during GB's static initialization and used by any code reading those
 * fields. ComboboxItem pairs display text with a value and a flag for list controls. DataConverter
 * converts IPv4 addresses, MAC addresses and NUL-terminated ASCII buffers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IP_Wizard_III {
    public class GB {
        public GB() {
        }
        public static string vg_sPassword = "PASSWORD_PLACEHOLDER";
        public static float vg_dDpiRadio = 1;
        public static bool SmallSize = false;
        public static int vg_nFormWidth = 911;
        public static int vg_nFormHeight = 746;
        public static int vg_nSmallSizeHeight = 646;
        public static int vg_nTitleBarHeight = 20;

        /// <summary>
        /// Static initializers run once per application domain, so every caller of GB shares these
        /// same objects.
        /// </summary>
        public static BrowsePacketManager vg_cBrowsePacketManager = new BrowsePacketManager();
        public static Configini vg_cConfigini = new Configini();
        public static Bonjour vg_cBonjour = new Bonjour();
        public static bool vg_bBoujourChangeLocker = true;
    }

    public class ComboboxItem {
        public string vm_sText {
            get { return vm_sText_; }
        }
        public string vm_sValue {
            get { return vm_sValue_; }
        }
        public bool vm_sIsPhysicalNetworkCardForInterface {
            get { return vm_sIsPhysicalNetworkCardForInterface_; }
        }

        private string vm_sText_= "";
        private string vm_sValue_ = "";
        private bool vm_sIsPhysicalNetworkCardForInterface_;
        public ComboboxItem(string vm_sTextInput, string vm_sValueInput, bool vm_sIsPhysicalNetworkCardForInterfaceInput) {
            vm_sText_ = vm_sTextInput;
            vm_sValue_ = vm_sValueInput;
            vm_sIsPhysicalNetworkCardForInterface_ = vm_sIsPhysicalNetworkCardForInterfaceInput;
        }
        /// <summary>
        /// List controls display an item through ToString, so only vm_sText_ is shown while the
        /// value and flag stay hidden.
        /// </summary>
        public override string ToString() {
            return vm_sText_;
        }
    }

    public class DataConverter {
        public static string m_F_s_IpToStr(uint vm_nIp) {
            uint[] vl_nIp = new uint[4];
            vl_nIp[3] = vm_nIp % 256;
            vl_nIp[2] = (vm_nIp / 256) % 256;
            vl_nIp[1] = (vm_nIp / (256 * 256)) % 256;
            vl_nIp[0] = (vm_nIp / (256 * 256 * 256)) % 256;
            string vl_sIp = vl_nIp[0].ToString() + "." + vl_nIp[1].ToString() + "." + vl_nIp[2].ToString() + "." + vl_nIp[3].ToString();
            return vl_sIp;
        }


        /// <summary>
        /// Inverse of m_F_s_IpToStr; needs at least four dot-separated decimal parts, a missing
        /// part throws and any fifth part is ignored. Parts above 255 are not rejected and carry
        /// into the next octet.
        /// </summary>
        public static uint m_F_n_StrToIp(string vm_sIp) {
            string[] vl_sStr = vm_sIp.Split('.');
            uint[] vl_nIp = new uint[4];
            vl_nIp[3] = Convert.ToUInt32(vl_sStr[3]);
            vl_nIp[2] = Convert.ToUInt32(vl_sStr[2]) * 256;
            vl_nIp[1] = Convert.ToUInt32(vl_sStr[1]) * 256 * 256;
            vl_nIp[0] = Convert.ToUInt32(vl_sStr[0]) * 256 * 256 * 256;
            uint vl_nResult = vl_nIp[0] + vl_nIp[1] + vl_nIp[2] + vl_nIp[3];
            return vl_nResult;
        }

        /// <summary>
        /// Bytes are placed in reverse into the low six slots, so on a little-endian host
        /// vm_bMac[0] becomes the most significant of 48 bits, e.g. 00-11-22-33-44-55 gives
        /// 0x001122334455. The top two bytes stay zero.
        /// </summary>
        public static ulong m_F_n_MacByteToInt64(byte[] vm_bMac) { //[0][1][2][3][4][5] CHANGE  0x[5][4][3][2][1][0]
            byte[] vl_bByteArray = new byte[8];
            vl_bByteArray[7] = 0;
            vl_bByteArray[6] = 0;
            vl_bByteArray[5] = vm_bMac[0];
            vl_bByteArray[4] = vm_bMac[1];
            vl_bByteArray[3] = vm_bMac[2];
            vl_bByteArray[2] = vm_bMac[3];
            vl_bByteArray[1] = vm_bMac[4];
            vl_bByteArray[0] = vm_bMac[5];
            return BitConverter.ToUInt64(vl_bByteArray, 0);
        }

        /// <summary>
        /// Expects exactly six hyphen-separated hex pairs; joining and parsing base 16 yields the
        /// same value as m_F_n_MacByteToInt64 for those bytes.
        /// </summary>
        public static ulong m_F_n_MacStringToInt64(string vm_sMac) {
            string[] vl_sMacStringSplit = vm_sMac.Split('-');
            return Convert.ToUInt64(vl_sMacStringSplit[0] + vl_sMacStringSplit[1] + vl_sMacStringSplit[2] + vl_sMacStringSplit[3] + vl_sMacStringSplit[4] + vl_sMacStringSplit[5], 16);
        }

        /// <summary>
        /// Accepts either the hyphenated form or a compact 12-digit hex string, which is cut into
        /// pairs here.
        /// </summary>
        public static byte[] m_F_n_MacStringToMacByte(string vm_sMac) {
            string[] vl_sMacStringSplit = vm_sMac.Split('-');
            if (vl_sMacStringSplit.Length == 1) {
                vl_sMacStringSplit = new string[6];
                vl_sMacStringSplit[0] = vm_sMac.Substring(0, 2);
                vl_sMacStringSplit[1] = vm_sMac.Substring(2, 2);
                vl_sMacStringSplit[2] = vm_sMac.Substring(4, 2);
                vl_sMacStringSplit[3] = vm_sMac.Substring(6, 2);
                vl_sMacStringSplit[4] = vm_sMac.Substring(8, 2);
                vl_sMacStringSplit[5] = vm_sMac.Substring(10, 2);
            }
            ulong vl_nMac = Convert.ToUInt64(vl_sMacStringSplit[0] + vl_sMacStringSplit[1] + vl_sMacStringSplit[2] + vl_sMacStringSplit[3] + vl_sMacStringSplit[4] + vl_sMacStringSplit[5], 16);
            // GetBytes puts the least significant byte first on little-endian hosts, so reading
            // indexes 5 down to 0 restores the written order, e.g. "001122334455" gives
            // 00,11,22,33,44,55.
            byte[] vl_bByteArray = BitConverter.GetBytes(vl_nMac);
            return new byte[]{vl_bByteArray[5], 
                vl_bByteArray[4], 
                vl_bByteArray[3], 
                vl_bByteArray[2], 
                vl_bByteArray[1], 
                vl_bByteArray[0]};
        }

        /// <summary>
        /// Convert.ToByte throws for any char above 255. Decoding stops at the first NUL, so a
        /// fixed-size buffer yields only its text.
        /// </summary>
        public static string m_F_s_ASCIIToStr(char[] vm_sASCIICharArray) {
            byte[] vl_bByteArray = new byte[vm_sASCIICharArray.Length];
            for(int i = 0; i <vm_sASCIICharArray.Length ;i++) {
                vl_bByteArray[i] = Convert.ToByte(vm_sASCIICharArray[i]);
            }
            string vl_sStr = Encoding.ASCII.GetString(vl_bByteArray);
            int vl_nEnd = vl_sStr.IndexOf('\0');
            if (vl_nEnd >= 0) vl_sStr = vl_sStr.Substring(0, vl_nEnd);
            return vl_sStr;
        }

        public static string m_F_s_ASCIIToStr(byte[] vm_bASCIIByteArray) {
            
            string vl_sStr = Encoding.ASCII.GetString(vm_bASCIIByteArray);
            int vl_nEnd = vl_sStr.IndexOf('\0');
            if (vl_nEnd >= 0) vl_sStr = vl_sStr.Substring(0, vl_nEnd);
            return vl_sStr;
        }

        /// <summary>
        /// Copies at most vm_nLenOfBytes-1 bytes and zero-fills the rest, e.g. "abc" with length 3
        /// gives 'a','b',0. Length must be at least 1, otherwise the final index is -1 and throws.
        /// Non-ASCII characters become '?'.
        /// </summary>
        public static byte[] m_F_b_StrToASCiiPlusNullCharacter(string vm_sString, int vm_nLenOfBytes) {
            byte[] vl_bByteArray = Encoding.ASCII.GetBytes(vm_sString);
            int vl_nSize = vl_bByteArray.Length;
            if (vl_nSize > vm_nLenOfBytes -1) vl_nSize = vm_nLenOfBytes - 1;
            byte[] vl_bResult = new byte[vm_nLenOfBytes];
            for (int i = 0; i < vl_nSize; i++) {
                vl_bResult[i] = vl_bByteArray[i];
            }
            vl_bResult[vm_nLenOfBytes - 1] = 0;
            return vl_bResult;
        }

        /// <summary>
        /// Same padded, NUL-terminated buffer as m_F_b_StrToASCiiPlusNullCharacter, returned as
        /// chars of the same length.
        /// </summary>
        public static char[] m_F_s_StrToASCiiPlusNullCharacter(string vm_sString, int vm_nLenOfBytes) {
            byte[] vl_b = m_F_b_StrToASCiiPlusNullCharacter(vm_sString, vm_nLenOfBytes);
            char[] vl_c = Encoding.ASCII.GetString(vl_b).ToCharArray();
            return vl_c;
        }





    }
}
