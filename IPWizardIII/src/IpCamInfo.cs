/*
 * Turns an array of BrowsePacket discovery replies into display strings. The constructor fills six
 * parallel string arrays with one entry per camera for the first vm_nCounter_ packets, and the
 * indexer gathers the entries at one position into an IpCamInfoStruct. m_S_Clear sets every array
 * to null, after which the indexer and m_F_bHasSameIp throw.
 */
using System;
using System.Linq;
using System.Text;

namespace IP_Wizard_III
{
    public class IpCamInfo
    {
        string[] vm_sDeviceTitleStrList;
        string[] vm_sIpAddressStrList;
        string[] vm_sPortStrList;
        string[] vm_sMacStrList;
        string[] vm_sMacOnlyEngilishStrList;
        string[] vm_sSoftwareVersionStrList;

        /// <summary>
        /// Must hold at least vm_nIpCamCounter packets, since every init loop indexes it up to that
        /// count.
        /// </summary>
        private BrowsePacket[] vm_tIPCam_List;
        private int vm_nIpCamCounter = -1;

        public IpCamInfo(BrowsePacket[] vm_tIpCamList_, int vm_nCounter_)
        {
            vm_tIPCam_List = vm_tIpCamList_;
            vm_nIpCamCounter = vm_nCounter_;
            // -1 is the field's unset value, and it is rejected before any array is sized from it.
            if(vm_nCounter_ == -1)
            {
                MB.m_S_CrashErrorAndExit("IpCamInfo:vm_nCounter_ == -1", "20160414115514");
            }
            m_S_InitDeviceTitleStrList();
            m_S_InitIpAddressListStrList();
            m_S_InitPortStrList();
            m_S_InitMacStrList();
            m_S_InitSoftwareVersionStrList();
        }

        /// <summary>
        /// GetIpCamInfo
        /// </summary>
        public IpCamInfoStruct this[int vm_nIndex]
        {
            get
            {
                IpCamInfoStruct vm_tResult = new IpCamInfoStruct();
                vm_tResult.vm_sDeviceTitle = vm_sDeviceTitleStrList[vm_nIndex];
                vm_tResult.vm_sIpAddress = vm_sIpAddressStrList[vm_nIndex];
                vm_tResult.vm_sPort = vm_sPortStrList[vm_nIndex];
                vm_tResult.vm_sMac = vm_sMacStrList[vm_nIndex];
                vm_tResult.vm_sMacOnlyEngilish = vm_sMacOnlyEngilishStrList[vm_nIndex];
                vm_tResult.vm_sSoftwareVersion = vm_sSoftwareVersionStrList[vm_nIndex];
                return vm_tResult;
            }
        }

        private void m_S_InitDeviceTitleStrList()
        {
            vm_sDeviceTitleStrList = new string[vm_nIpCamCounter];
            for(int i = 0; i < vm_nIpCamCounter; i++)
            {
                // ToArray gives a copy, so zeroing index 31 leaves the packet untouched. The title
                // field must be at least 32 bytes long, or this throws.
                byte[] vm_sDeviceTitle = vm_tIPCam_List[i].vm_tExtInfo.vm_sExDeviceTitle.ToArray();
                vm_sDeviceTitle[31] = 0;
                vm_sDeviceTitleStrList[i] = DataConverter.m_F_s_ASCIIToStr(vm_sDeviceTitle);
            }
        }

        private void m_S_InitIpAddressListStrList()
        {
            vm_sIpAddressStrList = new string[vm_nIpCamCounter];
            for (int i = 0; i < vm_nIpCamCounter; i++)
            {
                uint vm_nIp = vm_tIPCam_List[i].vm_tPayload.vm_nIP_Addr;
                vm_sIpAddressStrList[i] = DataConverter.m_F_s_IpToStr(vm_nIp);
            }
        }

        private void m_S_InitPortStrList()
        {
            vm_sPortStrList = new string[vm_nIpCamCounter];
            for (int i = 0; i < vm_nIpCamCounter; i++)
            {
                // The global manager is indexed by the same i, so its list must be in the same
                // order as vm_tIPCam_List. HTTPS cameras report the HTTPS port from the extended
                // info, and all others the web port from the payload.
                if (GB.vg_cBrowsePacketManager.m_F_s_CheckHttpOrHttps(i).vm_sProtocol == "https")
                {
                    vm_sPortStrList[i] = vm_tIPCam_List[i].vm_tExtInfo.vm_nHttpsport.ToString();
                }
                else
                {
                    vm_sPortStrList[i] = vm_tIPCam_List[i].vm_tPayload.vm_nWebPort.ToString();
                }
            }
        }

        private void m_S_InitMacStrList()
        {
            vm_sMacStrList = new string[vm_nIpCamCounter];
            vm_sMacOnlyEngilishStrList = new string[vm_nIpCamCounter];
            for (int i = 0; i < vm_nIpCamCounter; i++)
            {
                // For a 6-byte MAC, BitConverter gives "XX-XX-XX-XX-XX-XX". The picks below skip
                // the hyphens at character positions 2, 5, 8, 11 and 14, so "00-1A-2B-3C-4D-5E"
                // becomes "001A2B3C4D5E". A MAC shorter than 6 bytes throws.
                string vm_sMac = BitConverter.ToString(vm_tIPCam_List[i].vm_tPayload.vm_bMAC);
                vm_sMacStrList[i] = vm_sMac;
                //XX-XX-XX-XX-XX-XX
                string vm_sMacOnlyEngilish = vm_sMac[0].ToString() + vm_sMac[1] + vm_sMac[3] + vm_sMac[4] + vm_sMac[6] + vm_sMac[7] + vm_sMac[9] + vm_sMac[10] + vm_sMac[12] + vm_sMac[13] + vm_sMac[15] + vm_sMac[16];
                vm_sMacOnlyEngilishStrList[i] = vm_sMacOnlyEngilish;
            }
        }

        private void m_S_InitSoftwareVersionStrList()
        {
            vm_sSoftwareVersionStrList = new string[vm_nIpCamCounter];
            for (int i = 0; i < vm_nIpCamCounter; i++)
            {
                vm_sSoftwareVersionStrList[i] = DataConverter.m_F_s_ASCIIToStr(vm_tIPCam_List[i].vm_tExtInfo.vm_sFwVersion);
            }
        }

        #region public function
        public void m_S_Clear()
        {
            vm_sDeviceTitleStrList = null;
            vm_sIpAddressStrList = null;
            vm_sPortStrList = null;
            vm_sMacStrList = null;
            vm_sMacOnlyEngilishStrList = null;
            vm_sSoftwareVersionStrList = null;
        }
        /// <summary>
        /// //濾過自己也有可能相同的因為有可能網段是正確的但為相同設備亦或是靜態ip有重複而DHCP沒發覺者
        /// </summary>
        public bool m_F_bHasSameIp(string vm_sIp, string vm_sIgnoreIp)
        {
            for (int i = 0; i < vm_sIpAddressStrList.Count(); i++)
            {
                if (vm_sIp == vm_sIpAddressStrList[i] && vm_sIp != vm_sIgnoreIp)
                {
                    return true;
                }
            }
            return false;
        } 
        #endregion
    }
}
