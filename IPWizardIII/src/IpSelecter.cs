/*
 * Lists the machine's IPv4 addresses on Ethernet and wireless interfaces and picks one of them
 * automatically. The constructor reads the registry once and collects the ServiceName of each card
 * under the NetworkCards key. m_S_ReloadIpList then takes a fresh snapshot of the addresses from
 * NetworkInterface into vm_tTotalIpList, flagging each entry whose interface Id matches one of
 * those names. The index getters and m_F_s_GetAutoInterfaceIp all read that snapshot, so
 * m_S_ReloadIpList must run before any of them, or they meet a null array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IP_Wizard_III
{
    public class IpSelecter
    {
        /// <summary>
        /// One entry per IPv4 address, so a card with two IPv4 addresses yields two entries sharing
        /// the same vm_sId.
        /// </summary>
        struct NetworkCardIp
        {
            public string vm_sId; //network name
            public bool vm_bIsPhysicalNetworkCard; //is physical network card
            public string vm_sIp; //IP address

            /// <summary>
            /// Read only by m_F_s_SelectInterfaceIpFromList, to choose between several addresses of
            /// one card.
            /// </summary>
            public bool vm_bIsDnsEligible;
            /// <summary>
            /// Copied from the interface when the snapshot is taken, as is the status below; a
            /// later change shows only after the next reload.
            /// </summary>
            public System.Net.NetworkInformation.NetworkInterfaceType vm_tNetworkInterfaceType;
            public System.Net.NetworkInformation.OperationalStatus vm_tOperationalStatus;

            /// <summary>
            /// The interface name as NetworkInterface.Name gives it, returned by m_F_s_GetName.
            /// </summary>
            public string vm_sName;
        };

        /// <summary>
        /// ServiceName values from the registry, read once in the constructor and not refreshed by
        /// m_S_ReloadIpList; their order decides which card wins in m_F_s_GetAutoInterfaceIp.
        /// </summary>
        private string[] vm_sAllNetworkCardsId_;
        /// <summary>
        /// Null until m_S_ReloadIpList runs, then replaced whole on each reload, so an index taken
        /// before a reload may point to a different entry afterwards.
        /// </summary>
        private NetworkCardIp[] vm_tTotalIpList;

        public IpSelecter()
        {
            vm_sAllNetworkCardsId_ = this.m_F_s_GetIdOfNetworkCards();
        }

        /// <summary>
        /// The index must lie in 0 to m_F_n_GetIpListCount() - 1 of the latest reload, or the array
        /// access throws; the two getters below follow the same rule.
        /// </summary>
        public string m_F_s_GetIp(int vm_nIndex)
        {
            return vm_tTotalIpList[vm_nIndex].vm_sIp;
        }

        public string m_F_s_GetName(int vm_nIndex)
        {
            return vm_tTotalIpList[vm_nIndex].vm_sName;
        }

        public bool m_F_b_IsPhysicalNetworkCard(int vm_nIndex)
        {
            return vm_tTotalIpList[vm_nIndex].vm_bIsPhysicalNetworkCard;
        }

        public int m_F_n_GetIpListCount()
        {
            return vm_tTotalIpList.Length;
        }

        public void m_S_ReloadIpList()
        {
            vm_tTotalIpList = this.m_F_s_GetIpList();
        }

        /// <summary>
        /// Interfaces of any other type, such as loopback, are skipped, and so are IPv6 addresses,
        /// so the list holds only IPv4 addresses of Ethernet and Wireless80211 interfaces.
        /// </summary>
        private NetworkCardIp[] m_F_s_GetIpList()
        {
            List<NetworkCardIp> vm_cNetworkCardIPlist = new List<NetworkCardIp>();

            //獲取本機全部有網路接口的適配器
            foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                //本地連接
                if (networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211 || networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                {
                    //獲取全部單播IP
                    foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        //區分IPv4/IPv6
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            //是否為實體網路卡
                            NetworkCardIp vm_cNetworkCardIP = new NetworkCardIp();
                            vm_cNetworkCardIP.vm_sId = networkInterface.Id;
                            vm_cNetworkCardIP.vm_bIsPhysicalNetworkCard = false;
                            // A linear search over the registry names; when the registry read gave
                            // an empty array, every entry stays false.
                            for (int n = 0; n < vm_sAllNetworkCardsId_.Length; n++)
                            {
                                if (vm_cNetworkCardIP.vm_sId == vm_sAllNetworkCardsId_[n])
                                {
                                    vm_cNetworkCardIP.vm_bIsPhysicalNetworkCard = true;
                                    break;
                                }
                            }

                            //IpInformation
                            vm_cNetworkCardIP.vm_sIp = ip.Address.ToString();
                            vm_cNetworkCardIP.vm_bIsDnsEligible = ip.IsDnsEligible;
                            vm_cNetworkCardIP.vm_tNetworkInterfaceType = networkInterface.NetworkInterfaceType;
                            vm_cNetworkCardIP.vm_tOperationalStatus = networkInterface.OperationalStatus;
                            vm_cNetworkCardIP.vm_sName = networkInterface.Name;

                            //add in list
                            vm_cNetworkCardIPlist.Add(vm_cNetworkCardIP);
                        }
                    }
                }
            }

            //return IpList
            return vm_cNetworkCardIPlist.ToArray();
        }

        /// <summary>
        /// Ethernet picks are gathered before wireless ones, and only the first pick is returned.
        /// For example, with registry cards A (Ethernet, Up, one address) and B (wireless, Up), the
        /// list is [A, B] and A's address is returned; if A is down, B's is returned; with neither,
        /// the result is "". Interfaces whose Id is not among the registry names are never
        /// considered.
        /// </summary>
        public string m_F_s_GetAutoInterfaceIp()
        {
            List<NetworkCardIp> vm_tprveIpList = new List<NetworkCardIp>();

            for (int i = 0; i < vm_sAllNetworkCardsId_.Length; i++)
            {
                NetworkCardIp[] vm_tIps = this.m_F_t_GetIpByNetworkCardId(vm_sAllNetworkCardsId_[i], vm_tTotalIpList);
                NetworkCardIp[] vm_tEthernetIps = this.m_F_t_GetEthernetIp(vm_tIps);
                NetworkCardIp[] vm_tOpretaionalStatusUpIps = this.m_F_t_GetNetworkInterfaceIsUpIp(vm_tEthernetIps);
                NetworkCardIp? vm_tRemandIp = this.m_F_s_SelectInterfaceIpFromList(vm_tOpretaionalStatusUpIps);
                if (vm_tRemandIp.HasValue == true)
                {
                    vm_tprveIpList.Add(vm_tRemandIp.Value);
                }
            }

            // The wireless picks land after all Ethernet picks, so they matter only when no
            // Ethernet card produced one.
            for (int i = 0; i < vm_sAllNetworkCardsId_.Length; i++)
            {
                NetworkCardIp[] vm_tIps = this.m_F_t_GetIpByNetworkCardId(vm_sAllNetworkCardsId_[i], vm_tTotalIpList);
                NetworkCardIp[] vm_tWifiIps = this.m_F_t_GetWirelessIp(vm_tIps);
                NetworkCardIp[] vm_tOpretaionalStatusUpIps = this.m_F_t_GetNetworkInterfaceIsUpIp(vm_tWifiIps);
                NetworkCardIp? vm_tRemandIp = this.m_F_s_SelectInterfaceIpFromList(vm_tOpretaionalStatusUpIps);
                if (vm_tRemandIp.HasValue == true)
                {
                    vm_tprveIpList.Add(vm_tRemandIp.Value);
                }
            }

            if (vm_tprveIpList.Count == 0)
            {
                return "";
            }

            return vm_tprveIpList[0].vm_sIp;
        }

        /// <summary>
        /// For zero addresses the result is null. A single address is returned even when it is not
        /// DNS-eligible. With several, the first DNS-eligible one in list order wins, and if none
        /// is eligible the result is null and that card is skipped.
        /// </summary>
        private NetworkCardIp? m_F_s_SelectInterfaceIpFromList(NetworkCardIp[] vm_tIps)
        {

            if (vm_tIps.Length == 0)
            {
                return null;
            }

            if (vm_tIps.Length == 1)
            {
                return vm_tIps[0];
            }

            for (int i = 0; i < vm_tIps.Length; i++)
            {
                if (vm_tIps[i].vm_bIsDnsEligible == true)
                {
                    return vm_tIps[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the input order; the wireless and Up filters below work the same way.
        /// </summary>
        private NetworkCardIp[] m_F_t_GetEthernetIp(NetworkCardIp[] vm_tNetworkCardIps)
        {
            List<NetworkCardIp> vm_cResult = new List<NetworkCardIp>();
            for (int i = 0; i < vm_tNetworkCardIps.Length; i++)
            {
                if (vm_tNetworkCardIps[i].vm_tNetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                {
                    vm_cResult.Add(vm_tNetworkCardIps[i]);
                }
            }
            return vm_cResult.ToArray();
        }

        private NetworkCardIp[] m_F_t_GetWirelessIp(NetworkCardIp[] vm_tNetworkCardIps)
        {
            List<NetworkCardIp> vm_cResult = new List<NetworkCardIp>();
            for (int i = 0; i < vm_tNetworkCardIps.Length; i++)
            {
                if (vm_tNetworkCardIps[i].vm_tNetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211)
                {
                    vm_cResult.Add(vm_tNetworkCardIps[i]);
                }
            }
            return vm_cResult.ToArray();
        }

        private NetworkCardIp[] m_F_t_GetNetworkInterfaceIsUpIp(NetworkCardIp[] vm_tNetworkCardIps)
        {
            List<NetworkCardIp> vm_cResult = new List<NetworkCardIp>();
            for (int i = 0; i < vm_tNetworkCardIps.Length; i++)
            {
                if (vm_tNetworkCardIps[i].vm_tOperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    vm_cResult.Add(vm_tNetworkCardIps[i]);
                }
            }
            return vm_cResult.ToArray();
        }

        /// <summary>
        /// Matches on the interface Id taken from NetworkInterface against a registry ServiceName.
        /// </summary>
        private NetworkCardIp[] m_F_t_GetIpByNetworkCardId(string vm_sNetworkCardId, NetworkCardIp[] vm_tIps)
        {
            List<NetworkCardIp> vm_cResult = new List<NetworkCardIp>();
            for (int i = 0; i < vm_tIps.Length; ++i)
            {
                if (vm_tIps[i].vm_sId == vm_sNetworkCardId)
                {
                    vm_cResult.Add(vm_tIps[i]);
                }
            }

            return vm_cResult.ToArray();
        }

        private string[] m_F_s_GetIdOfNetworkCards()
        {
            Microsoft.Win32.RegistryKey vm_cAllNetworkCardsKey = Microsoft.Win32.Registry.LocalMachine;
            string vm_sPath = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\NetworkCards";
            Microsoft.Win32.RegistryKey vm_cNetworkCardsKeys;
            vm_cNetworkCardsKeys = vm_cAllNetworkCardsKey.OpenSubKey(vm_sPath);
            // With the key missing, a message box appears and an empty array is returned, so no
            // entry is flagged physical and m_F_s_GetAutoInterfaceIp returns "".
            if (vm_cNetworkCardsKeys == null)
            {
                MessageBox.Show("error");
                return new string[0];
            }

            //get all network card key
            string[] vm_sNetworkCardsKeysName = vm_cNetworkCardsKeys.GetSubKeyNames();
            // The message box is shown but the method carries on; the loop then adds nothing, and
            // the count check further down shows a second box.
            if (vm_sNetworkCardsKeysName.Length == 0)
            {
                MessageBox.Show("error");
            }

            List<string> vm_sReturnId = new List<string>();

            for (int i = 0; i < vm_sNetworkCardsKeysName.Length; ++i)
            {
                string vm_sSingleNetworkCardKeysPath = vm_sPath + "\\" + vm_sNetworkCardsKeysName[i];
                // Each subkey is opened by its full path from LocalMachine rather than from the
                // parent key, and one that fails to open is skipped.
                Microsoft.Win32.RegistryKey vm_cSingleNetworkCardKeys = vm_cAllNetworkCardsKey.OpenSubKey(vm_sSingleNetworkCardKeysPath);
                if (vm_cSingleNetworkCardKeys != null)
                {
                    // A ServiceName that is not a string makes the cast below throw
                    // InvalidCastException out of the constructor.
                    object vm_oNetworkCardID = vm_cSingleNetworkCardKeys.GetValue("ServiceName");
                    if (vm_oNetworkCardID != null)
                    {
                        vm_sReturnId.Add((string)vm_oNetworkCardID);
                    }
                    vm_cSingleNetworkCardKeys.Close();
                }
            }
            vm_cNetworkCardsKeys.Close();

            if (vm_sReturnId.Count == 0)
            {
                MessageBox.Show("error");
            }

            return vm_sReturnId.ToArray();
        }
    }
}
