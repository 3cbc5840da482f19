/*
 * Filters the discovered cameras for the list view: m_S_DataUpdate stores the search text and the
 * field to search, then m_F_t_FindIpCam returns every camera whose chosen field contains the text,
 * ignoring case, and m_F_t_GetOriginalIpCam returns all of them unfiltered. Both read the count
 * and vm_cIpCamInfo from GB.vg_cBrowsePacketManager, so m_S_ReceiveBrowsePacketFinnish must have
 * run, and both end the process if m_S_DataUpdate has not supplied a text and a condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IP_Wizard_III
{
    class Finder
    {
        /// <summary>
        /// Null until m_S_DataUpdate; both list methods end the process while it is null.
        /// </summary>
        string vm_sFindText = null;

        public void m_S_DataUpdate(LocgicData_Finder vm_tData)
        {
            this.vm_sFindText = vm_tData.vm_sFindText;
            this.vm_tFindCondition = vm_tData.vm_tFindCondition;
        }

        public listViewItemStruct[] m_F_t_GetOriginalIpCam()
        {
            m_S_IsNotNull();

            // One row per stored camera, in the manager's sorted index order.
            listViewItemStruct[] result = new listViewItemStruct[GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum()];
            for (int i = 0; i < GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum(); i++)
            {
                result[i] = this.IpCamInfoStruct_To_listViewItemStruct(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[i]);
            }

            return result;
        }

        public listViewItemStruct[] m_F_t_FindIpCam()
        {
            m_S_IsNotNull();

            // Both the search text and each field are lowercased, so "AB" matches "xaby".
            string vm_sFindText = this.vm_sFindText.ToLower();
            List<listViewItemStruct> result = new List<listViewItemStruct>();
            for (int i = 0; i < GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum(); i++)
            {
                string[] vm_listInfo = m_F_s_GetIpCamInfoStrs(i);
                foreach (string vm_sInfo in vm_listInfo)
                {
                    // An empty search text is found at position 0 of every field, so every camera
                    // is returned.
                    int pos = vm_sInfo.IndexOf(vm_sFindText, 0);
                    if (pos != -1)
                    {
                        IpCamInfoStruct vm_tIpCamInfoStruct = GB.vg_cBrowsePacketManager.vm_cIpCamInfo[i];
                        listViewItemStruct vm_tListViewItemStruct = this.IpCamInfoStruct_To_listViewItemStruct(vm_tIpCamInfoStruct);
                        result.Add(vm_tListViewItemStruct);

                        // Stops at the first matching field, so a camera whose two MAC forms both
                        // match is added once.
                        break;
                    }
                }
            }

            return result.ToArray();
        }

        private listViewItemStruct IpCamInfoStruct_To_listViewItemStruct(IpCamInfoStruct vm_tIpCamInfoStruct)
        {
            listViewItemStruct vm_tListViewItemStruct = new listViewItemStruct();
            vm_tListViewItemStruct.vm_sDeviceName = vm_tIpCamInfoStruct.vm_sDeviceTitle;
            vm_tListViewItemStruct.vm_sIp = vm_tIpCamInfoStruct.vm_sIpAddress;
            vm_tListViewItemStruct.vm_sPort = vm_tIpCamInfoStruct.vm_sPort;
            vm_tListViewItemStruct.vm_sMac = vm_tIpCamInfoStruct.vm_sMac;
            vm_tListViewItemStruct.vm_sFirmwareVersion = vm_tIpCamInfoStruct.vm_sSoftwareVersion;

            return vm_tListViewItemStruct;
        }

        /// <summary>
        /// Returns the lowercased strings the chosen condition compares against: one field, or two
        /// forms of the MAC for FindCondition.Mac; an unknown condition ends the process.
        /// </summary>
        private string[] m_F_s_GetIpCamInfoStrs(int vm_nIndex)
        {
            m_S_IsNotNull();

            List<string> vm_listInfoStrs = new List<string>();
            switch (vm_tFindCondition)
            {
                case FindCondition.DeviceTitle:
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sDeviceTitle);
                    break;

                case FindCondition.IpAddress:
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sIpAddress);
                    break;

                case FindCondition.Port:
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sPort);
                    break;

                case FindCondition.SoftwareVersion:
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sSoftwareVersion);
                    break;

                case FindCondition.Mac:
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sMac);
                    vm_listInfoStrs.Add(GB.vg_cBrowsePacketManager.vm_cIpCamInfo[vm_nIndex].vm_sMacOnlyEngilish);
                    break;

                default:
                    MB.m_S_CrashErrorAndExit("m_F_s_GetIpCamInfoStrs default happen", "20160414025728");
                    break;
            }

            string[] result = new string[vm_listInfoStrs.Count];
            for (int i = 0; i < vm_listInfoStrs.Count; i++)
            {
                result[i] = vm_listInfoStrs[i].ToLower();
            }

            return result;
        }

        /// <summary>
        /// Shows the error and ends the process with exit code 1, so it never returns while either
        /// value is null.
        /// </summary>
        private void m_S_IsNotNull()
        {
            if (this.vm_sFindText == null)
            {
                MB.m_S_CrashError("Finder vm_sFindText is null", "000000000072");
                System.Environment.Exit(1);
            }
            if (this.vm_tFindCondition == null)
            {
                MB.m_S_CrashError("Finder vm_tFindCondition is null", "000000000073");
                System.Environment.Exit(1);
            }

        }


        //=================== variable===============

        FindCondition? vm_tFindCondition = null;
    }
}
