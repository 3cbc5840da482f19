/*
 * Lists every IPv4 address on the machine's network cards, adds or removes an extra address on one
 * card, and checks with ARP whether an address answers, all through the IP Helper API.
 * FindAdapterIndex turns an address the card already holds into the interface index that
 * AddIPAddress needs. AddIPAddress hands back a context, and RemoveIPAddress needs that same
 * context later to undo the add. Every address string goes through m_F_n_ToIpAddr before it
 * reaches the API.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace IP_Wizard_III.Tool
{
    /// <summary>
    /// One IPv4 address of a network card with its dotted subnet mask.
    /// </summary>
    public class IPInfo
    {
        public string IP;
        public string SubnetMask;
    }

    /// <summary>
    /// Lists the cards' addresses, adds and removes an extra address on a card and asks whether an
    /// address answers, through the IP Helper API.
    /// </summary>
    public class IPHelper
    {
        [DllImport("iphlpapi.dll")]
        private static extern int AddIPAddress(uint Address, uint IpMask, int IfIndex, out int NTEContext, out int NTEInstance);

        [DllImport("iphlpapi.dll")]
        private static extern int DeleteIPAddress(int NTEContext);

        [DllImport("iphlpapi.dll")]
        private static extern int SendARP(uint DestIP, uint SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        public List<IPInfo> FindAllIP()
        {
            List<IPInfo> vm_tResult = new List<IPInfo>();
            // Cards of every type are scanned here, unlike IpSelecter, which keeps only wired and
            // wireless ones.
            foreach (NetworkInterface vm_cCard in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation vm_cAddress in vm_cCard.GetIPProperties().UnicastAddresses)
                {
                    if (vm_cAddress.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        vm_tResult.Add(new IPInfo { IP = vm_cAddress.Address.ToString(), SubnetMask = vm_cAddress.IPv4Mask.ToString() });
                    }
                }
            }
            return vm_tResult;
        }

        public bool FindAdapterIndex(string vm_sIp, out int vm_nIndex)
        {
            // On false the index stays 0, so check the result before passing the index to
            // AddIPAddress.
            vm_nIndex = 0;
            foreach (NetworkInterface vm_cCard in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties vm_cProperties = vm_cCard.GetIPProperties();
                foreach (UnicastIPAddressInformation vm_cAddress in vm_cProperties.UnicastAddresses)
                {
                    if (vm_cAddress.Address.ToString() == vm_sIp)
                    {
                        vm_nIndex = vm_cProperties.GetIPv4Properties().Index;
                        return true;
                    }
                }
            }
            return false;
        }

        public bool AddIPAddress(string vm_sIp, string vm_sMask, int vm_nIndex, out IntPtr vm_nContext)
        {
            int vm_nNteContext;
            int vm_nNteInstance;
            int vm_nResult = AddIPAddress(m_F_n_ToIpAddr(vm_sIp), m_F_n_ToIpAddr(vm_sMask), vm_nIndex, out vm_nNteContext, out vm_nNteInstance);
            // Keep this context, because it is the only way RemoveIPAddress can find the added
            // address again.
            vm_nContext = new IntPtr(vm_nNteContext);
            // The API returns 0 on success and an error code otherwise, and that code is dropped
            // here.
            return vm_nResult == 0;
        }

        public bool RemoveIPAddress(IntPtr vm_nContext)
        {
            return DeleteIPAddress(vm_nContext.ToInt32()) == 0;
        }

        /// <summary>
        /// True when the address answers an ARP request sent from the card holding vm_sLocalIp.
        /// </summary>
        public bool SendARPFindIp(string vm_sIp, string vm_sLocalIp)
        {
            // Six bytes hold an Ethernet MAC address, but the MAC itself is thrown away; only
            // whether the call succeeded matters.
            byte[] vm_bMac = new byte[6];
            int vm_nMacLength = vm_bMac.Length;
            return SendARP(m_F_n_ToIpAddr(vm_sIp), m_F_n_ToIpAddr(vm_sLocalIp), vm_bMac, ref vm_nMacLength) == 0;
        }

        /// <summary>
        /// The API takes addresses in network byte order.
        /// </summary>
        private static uint m_F_n_ToIpAddr(string vm_sIp)
        {
            return BitConverter.ToUInt32(IPAddress.Parse(vm_sIp).GetAddressBytes(), 0);
        }
    }
}
