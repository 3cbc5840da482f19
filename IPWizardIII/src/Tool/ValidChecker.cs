/*
 * Static checks that return true or false for text entered as IP addresses, subnet masks, wireless
 * keys, MAC addresses and ports. m_F_bIsValidIp and m_F_bIsValidSubnetMask first call the private
 * m_F_bIsIpFormat, which requires four dot-separated numbers from 0 to 255, and then apply their
 * own rules to the split segments; m_F_b_CheckIpLegal does its own splitting and range test. Key
 * checking goes through m_F_b_IsValidateKey, which picks a WEP or WPA rule by mode name, and those
 * rules end in the hex or 8-bit character test. No state is kept, so the methods can be called in
 * any order.
 */
using System;
using System.Text.RegularExpressions;

namespace IP_Wizard_III.Tool
{
    class ValidChecker
    {
        public static bool m_F_bIsValidIp(String vm_sIp,Boolean AllowHaveNotInput)
        {
            if (AllowHaveNotInput == true)
            {
                if (vm_sIp == "...")
                {
                    return true;
                }
                if (vm_sIp == "0.0.0.0")
                {
                    return true;
                }
                if (vm_sIp == "255.255.255.255")
                {
                    return true;
                }
            }

            //IP格式
            Boolean bSucc = m_F_bIsIpFormat(vm_sIp);
            if (bSucc == false)
            {
                return false;
            }

            String[] arrSegment = vm_sIp.Split('.');

            //最后一位不能是0
            if (arrSegment[3] == "0")
            {
                return false;
            }

            //最后一位不能是255
            if (arrSegment[3] == "255")
            {
                return false;
            }

            //常规检查
            if (vm_sIp == "0.0.0.0")
            {
                return false;
            }
            if (vm_sIp == "127.0.0.1")
            {
                return false;
            }
            if (vm_sIp == "255.255.255.255")
            {
                return false;
            }

            return true;
        }

        //IP类型为xxx.xxx.xxx.xxx
        private static bool m_F_bIsIpFormat(String vm_sIp)
        {
            // A split on dots must give exactly four parts, so "1.2.3" and "1.2.3.4.5" fail here.
            String[] arrSegment = vm_sIp.Split('.');

            //分为四段
            if (arrSegment.Length != 4)
            {
                return false;
            }

            //每段在0-255范围内
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    // Convert.ToInt32 throws on an empty or non-numeric part, as in "1..2.3"; the
                    // catch turns that into false, while parsed values such as 256 or -1 fail the
                    // range test.
                    int nSegment = Convert.ToInt32(arrSegment[i]);
                    if (nSegment < 0 || nSegment > 255)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool m_F_bIsValidSubnetMask(String vm_sIp)
        {
            //IP格式
            Boolean bSucc = m_F_bIsIpFormat(vm_sIp);
            if (bSucc == false)
            {
                return false;
            }

            String[] arrSegment = vm_sIp.Split('.');

            // Leading "255" segments are skipped; the first segment that differs decides the rest
            // of the mask.
            for (int i = 0; i < 4; i++)
            {
                if (arrSegment[i] != "255")
                {
                    int nDigit = Convert.ToInt32(arrSegment[i]);

                    //上一级不为255时，此级必须为
                    Boolean bIsLegalDigit = false;
                    switch (nDigit)
                    {
                        case 0x00:
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0x80:// 128
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xC0:// 192
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xE0:// 224
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xF0:// 240
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xF8:// 248
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xFC:// 252
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xFE:// 254
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        case 0xFF:// 255
                            {
                                bIsLegalDigit = true;
                                break;
                            }
                        default:
                            {
                                bIsLegalDigit = false;
                                break;
                            }
                    }
                    if (!bIsLegalDigit)
                    {
                        return false;
                    }

                    //当前不为255，则后面的都必须为0
                    for (int j = i + 1; j < 4; j++)
                    {
                        int nTemp = Convert.ToInt32(arrSegment[j]);
                        if (nTemp != 0)
                        {
                            return false;
                        }
                    }

                    // The inner loop has already checked every later segment, so the scan stops at
                    // the first segment that is not 255.
                    break;
                }
            }

            //全0错误
            if (arrSegment[0] == "0" && arrSegment[1] == "0" && arrSegment[2] == "0" && arrSegment[3] == "0")
            {
                return false;
            }

            //全1错误，255.255.255.255
            if (arrSegment[0] == "255" && arrSegment[1] == "255" && arrSegment[2] == "255" && arrSegment[3] == "255")
            {
                // An all-255 mask never enters the loop body, so this is the only place it is
                // rejected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// A stricter address check: it has no blank allowance and also rejects addresses whose
        /// last two segments are both 0 or both 255, and first octets from 224 to 239, the IPv4
        /// multicast range.
        /// </summary>
        public static Boolean m_F_b_CheckIpLegal(String vm_sIp)
        {
            if (vm_sIp == "0.0.0.0")
            {
                return false;
            }
            if (vm_sIp == "255.255.255.255")
            {
                return false;
            }
            if (vm_sIp == "127.0.0.1")
            {
                return false;
            }

            String[] arrSegment = vm_sIp.Split('.');
            // Exactly four dot-separated parts are required before any segment is read.
            if (arrSegment.Length != 4)
            {
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                // Each part must parse to a number from 0 to 255.
                if (Convert.ToInt32(arrSegment[i]) < 0)
                {
                    return false;
                }
                if (Convert.ToInt32(arrSegment[i]) > 255)
                {
                    return false;
                }
            }

            if (arrSegment[2] == "0" && arrSegment[3] == "0")
            {
                return false;
            }
            if (arrSegment[2] == "255" && arrSegment[3] == "255")
            {
                return false;
            }

            if(Convert.ToInt32(arrSegment[0]) >= 224 && Convert.ToInt32(arrSegment[0]) <= 239)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts every character whose code is at most 255, so Latin-1 letters such as é (233)
        /// pass as well as 7-bit ASCII; an empty string returns true.
        /// </summary>
        public static Boolean m_F_b_IsValidateAscii(String vm_sStr)
        {
            for(int i = 0;i < vm_sStr.Length;i++)
            {
                int chVal = vm_sStr[i];
                if(chVal < 0 || chVal > 255)
                {
                    return false;
                }
            }
            return true;
        }
        public static Boolean m_F_b_IsValidateHex(string vm_sStr)
        {
            // The + needs at least one digit, so an empty string fails; a "0x" prefix or spaces
            // also fail.
            return System.Text.RegularExpressions.Regex.IsMatch(vm_sStr, "^[0-9a-fA-F]+$");
        }

        private static Boolean m_F_b_IsValidate_WEP_Key(String vm_sKey)
        {
            Boolean bSucc = false;
            // Ten or 26 hex digits encode 5 or 13 bytes, the same sizes as the 5- or 13-character
            // text forms; any other length fails.
            switch (vm_sKey.Length)
            {
                case 10:
                case 26:
                    {
                        bSucc = m_F_b_IsValidateHex(vm_sKey);
                    }
                    break;
                case 5:
                case 13:
                    {
                        bSucc = m_F_b_IsValidateAscii(vm_sKey);
                    }
                    break;
                default:
                    {
                        bSucc = false;
                    }
                    break;
            }

            return bSucc;
        }

        /// <summary>
        /// 验证WPA/WPA2密钥合法性
        /// </summary>
        /// <param name="vm_sKey">密钥</param>
        /// <returns>合法为True，否则为False</returns>
        private static Boolean m_F_b_IsValidate_WPA_Key(String vm_sKey)
        {
            Boolean bSucc = false;

            // A 64-character key must be all hex, 8 to 63 characters take the character test, and
            // lengths such as 7 or 65 fail.
            if (vm_sKey.Length == 64)
            {
                bSucc = m_F_b_IsValidateHex(vm_sKey);
            }
            else if (vm_sKey.Length >= 8 && vm_sKey.Length <= 63)
            {
                bSucc = m_F_b_IsValidateAscii(vm_sKey);
            }
            else
            {
                bSucc = false;
            }

            return bSucc;
        }

        public static Boolean m_F_b_IsValidateKey(String vm_sKey, String KeyMode)
        {
            bool IsSucc = false;
            // The mode must match exactly and is case-sensitive, so "wpa" falls to the default and
            // fails; "None" accepts any key without reading it.
            switch (KeyMode)
            {
                case "None":
                    {
                        IsSucc = true;
                    }
                    break;
                case "WEP":
                    {
                        IsSucc = m_F_b_IsValidate_WEP_Key(vm_sKey);
                    }
                    break;
                case "WPA":
                    {
                        IsSucc = m_F_b_IsValidate_WPA_Key(vm_sKey);
                    }
                    break;
                default:
                    {
                        IsSucc = false;
                    }
                    break;
            }

            return IsSucc;
        }

        public static Boolean m_F_b_IsMac(String vm_sMac, char vm_sSplitChar, Boolean vm_bEnableEmpty)
        {
            // The caller decides whether an empty field counts as valid.
            if (vm_sMac == "")
            {
                return vm_bEnableEmpty;
            }

            // The split uses the caller's separator and must give six parts, each of one or more
            // hex digits; "00-11-22-33-44-55" passes with '-' but gives a single part with ':' and
            // fails.
            String[] vm_sArr = vm_sMac.Split(vm_sSplitChar);
            if (vm_sArr.Length != 6)
            {
                return false;
            }

            for (int i = 0; i < vm_sArr.Length; i++)
            {
                Boolean bIsHEX = m_F_b_IsValidateHex(vm_sArr[i]);
                if (!bIsHEX)
                {
                    return false;
                }
            }

            return true;
        }

        public static Boolean m_F_b_IsValidatePort(String vm_sPort)
        {
            // At most five characters, all digits 0 to 9, so signs and spaces are rejected and the
            // conversion below cannot overflow.
            if (vm_sPort.Length == 0 || vm_sPort.Length > 5)
            {
                return false;
            }
            for (int i = 0; i < vm_sPort.Length; i++)
            {
                Char chVaule = vm_sPort[i];
                switch (chVaule)
                {
                    case '0':
                        break;
                    case '1':
                        break;
                    case '2':
                        break;
                    case '3':
                        break;
                    case '4':
                        break;
                    case '5':
                        break;
                    case '6':
                        break;
                    case '7':
                        break;
                    case '8':
                        break;
                    case '9':
                        break;
                    default:
                        return false;
                }
            }

            // "65536" passes the digit test but is rejected here; "0" is accepted.
            int nValue = Convert.ToInt32(vm_sPort);
            if (nValue > 65535)
            {
                return false;
            }
            return true;
        }
    }
}
