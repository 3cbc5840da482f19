/*
 * Adds a second, randomly chosen address to a local network adapter and removes it again.
 * m_S_AddBoujourIp picks the adapter address (automatically through IpSelecter or from the
 * caller), looks up its subnet mask and notes whether the adapter is physical. It then finds a
 * free address under Customization.vg_sBoujourIp by ARP probing and attaches it through IPHelper,
 * keeping the handle in NTEContext. m_S_DeleteBoujourIp releases that handle and clears the stored
 * address and mask. Only one added address is tracked, so each add should be followed by a delete
 * before the next, as m_S_ChangeNewBonjourIp does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IP_Wizard_III
{
    using IP_Wizard_III.Tool;
    using IP_Wizard_III;

    public class Bonjour
    {

        #region private variable
        private IpSelecter vm_tIpSelecter = new IpSelecter();
        private string vm_sNetworkCardIpSelectedByBonjour = "";
        private string vm_sNetworkCardSubMaskIpSelectedByBonjour = "";
        /// <summary>
        /// Handle returned when the extra address was added. It is needed to remove that address
        /// and is valid only while IsNTEContextUseful is true.
        /// </summary>
        private IntPtr NTEContext;
        private bool IsNTEContextUseful = false;
        private bool vm_bIsphysicalNetworkCardSelectedByBonjour = false;
        #endregion

        #region 主函數使用
        /// <summary>
        /// 主程式初始化使用
        /// </summary>
        public void m_S_InitBoujourIp()
        {
            // The return value overwrites the field that m_S_AddBoujourIp has already set, so
            // after any failed lookup the field ends up null.
            vm_sNetworkCardIpSelectedByBonjour = m_S_AddBoujourIp("auto");
        }
        /// <summary>
        /// 有連上新的wifi 時調用這個
        /// </summary>
        public void m_S_ChangeNewBonjourIp(string vm_sIp)
        {
            // Deleting first releases the address added earlier and resets the flags, since
            // NTEContext can hold only one handle.
            m_S_DeleteBoujourIp();
            m_S_AddBoujourIp(vm_sIp);
        }
        /// <summary>
        /// 外界需要使用時調用的函數之一 目標是一開始要lock網卡IP方便讓程式有東西可以用來搜羅IPcam
        /// </summary>
        public string m_F_s_GetIpFromNetworkCard()
        {
            return vm_sNetworkCardIpSelectedByBonjour;
        }
        /// <summary>
        /// 外界需要使用時調用的函數之一 目標是一開始要lock網卡IP方便讓程式有東西可以用來搜羅IPcam
        /// </summary>
        public string m_F_s_GetSubMaskIpFromNetworkCard()
        {
            return vm_sNetworkCardSubMaskIpSelectedByBonjour;
        }
        /// <summary>
        /// 用來判斷使用的是不是實體網卡
        /// </summary>
        public bool m_F_b_IsphysicalNetworkCardSelectedByBonjour()
        {
            return vm_bIsphysicalNetworkCardSelectedByBonjour;
        }
        /// <summary>
        /// 內部使用的函數 目標是if提出以後 要改變a.b.c.x網段
        /// </summary>
        public string m_S_AddBoujourIp(string vm_sInputIp = "auto")
        {
            IPHelper f_IPHelper = new IPHelper();
            // Any value other than "auto" must be a valid IP; otherwise null is returned before
            // any state changes.
            if ((vm_sInputIp != "auto") && (!ValidChecker.m_F_bIsValidIp(vm_sInputIp, false)))
            {
                return null;
            }
            string f_vm_sNetworkCardIpSelectedByBonjour = null;
            if (vm_sInputIp == "auto")
            {
                // The adapter list is reloaded only in auto mode. With an explicit IP, the
                // physical-card lookup below uses whatever list was loaded last.
                vm_tIpSelecter.m_S_ReloadIpList();
                f_vm_sNetworkCardIpSelectedByBonjour = vm_tIpSelecter.m_F_s_GetAutoInterfaceIp();//Use last ip
            }
            else
            {
                f_vm_sNetworkCardIpSelectedByBonjour = vm_sInputIp;
            }
            // Stored before the checks below, so a failing later step still leaves this address in
            // the field.
            vm_sNetworkCardIpSelectedByBonjour = f_vm_sNetworkCardIpSelectedByBonjour;
            if (f_vm_sNetworkCardIpSelectedByBonjour == "")
            {
                return null;
            }

            List<IPInfo> f_IPList = f_IPHelper.FindAllIP();
            if (f_IPList.Count == 0)
            {
                return null;
            }
            string f_vm_sNetworkCardSubMaskIpSelectedByBonjour = "";
            // There is no break, so if several entries share the IP the last one's mask wins. If
            // none match, null is returned and the previous mask field is kept.
            for (int i = 0; i < f_IPList.Count; i++)
            {
                if (f_IPList[i].IP == f_vm_sNetworkCardIpSelectedByBonjour)
                {
                    f_vm_sNetworkCardSubMaskIpSelectedByBonjour = f_IPList[i].SubnetMask;//10.1.2.135, FFFFFF00, Wireless LAN adapter Wi-Fi
                }
            }
            if (f_vm_sNetworkCardSubMaskIpSelectedByBonjour == "")
            {
                return null;
            }
            vm_sNetworkCardSubMaskIpSelectedByBonjour = f_vm_sNetworkCardSubMaskIpSelectedByBonjour;

            //用來判斷是不是實體網卡
            for (int i = 0; i < vm_tIpSelecter.m_F_n_GetIpListCount(); i++)
            {
                if (f_vm_sNetworkCardIpSelectedByBonjour == vm_tIpSelecter.m_F_s_GetIp(i))
                {
                    vm_bIsphysicalNetworkCardSelectedByBonjour = vm_tIpSelecter.m_F_b_IsPhysicalNetworkCard(i);
                    break;
                }
            }
            int vm_nAdapterIndex = 0;
            bool bRes = f_IPHelper.FindAdapterIndex(f_vm_sNetworkCardIpSelectedByBonjour, out vm_nAdapterIndex);
            // The new address is chosen, with its ARP probing, even when the adapter index was not
            // found; in that case it goes unused.
            string _sBoujourIp = m_F_s_NewBoujourIp(f_vm_sNetworkCardIpSelectedByBonjour);
            if (true == bRes)
            {
                // IsNTEContextUseful becomes true only on success, so m_S_DeleteBoujourIp skips
                // removal when adding failed.
                bRes = f_IPHelper.AddIPAddress(_sBoujourIp, Customization.vg_sBoujourIpMask, vm_nAdapterIndex, out NTEContext);
                if (true == bRes)
                {
                    IsNTEContextUseful = true;
                }
            }
            // Returns the adapter's own address, not the added one.
            return f_vm_sNetworkCardIpSelectedByBonjour;
        }
        private string m_F_s_NewBoujourIp(string vm_sLocalIp)
        {
            string[] _tArpInfos = Cmd.m_F_s_ArpInfo();
            List<string> vm_tIp = new List<string>();
            string[] _BoujourIp = Customization.vg_sBoujourIp.Split('.');
            for (int i = 0; i < _tArpInfos.Length; i++)
            {
                string[] _tIpInfo = _tArpInfos[i].Split('.');
                if (_BoujourIp[0] == _tIpInfo[0] && _BoujourIp[1] == _tIpInfo[1])
                {
                    vm_tIp.Add(_tArpInfos[i]);
                }
            }

            IPHelper f_IPHelper = new IPHelper();
            Random vm_tRandom = new Random();
            string vm_sRandomIp = "";
            int[] _IP = new int[2];
            // Next(0, 255) excludes 255, so each appended octet is 0 to 254; with a prefix "a.b" a
            // candidate looks like "a.b.17.203". Candidates repeat until one passes
            // ValidChecker.m_F_b_CheckIpLegal and SendARPFindIp returns false for it, with no
            // retry limit.
            do
            {
                _IP[0] = vm_tRandom.Next(0, 255);
                _IP[1] = vm_tRandom.Next(0, 255);
                vm_sRandomIp = Customization.vg_sBoujourIp + "." + _IP[0] + "." + _IP[1];
            } while ((!ValidChecker.m_F_b_CheckIpLegal(vm_sRandomIp)) || (f_IPHelper.SendARPFindIp(vm_sRandomIp, vm_sLocalIp)));
            return vm_sRandomIp;
        }
        /// <summary>
        /// 定義介面給外部使用需要release 附加的網卡IP時使用
        /// </summary>
        public void m_S_DeleteBoujourIp()
        {
            IPHelper f_IPHelper = new IPHelper();
            // Removal is skipped when no address was added; the physical-card flag is left as it
            // was.
            if (IsNTEContextUseful)
            {
                f_IPHelper.RemoveIPAddress(NTEContext);
            }
            vm_sNetworkCardIpSelectedByBonjour = "";
            vm_sNetworkCardSubMaskIpSelectedByBonjour = "";
            IsNTEContextUseful = false;
        }
        /// <summary>
        /// 取得網卡IP
        /// </summary>
        public string[] m_F_GetIpList()
        {
            // These list getters read the IpSelecter list as last loaded, without reloading it,
            // and the three arrays share the same index order.
            int vm_n_IPListCount = vm_tIpSelecter.m_F_n_GetIpListCount();
            string[] vm_sStrIpList = new string[vm_n_IPListCount];
            for (int i = 0; i < vm_n_IPListCount; i++)
            {
                vm_sStrIpList[i] = vm_tIpSelecter.m_F_s_GetIp(i);
            }
            return vm_sStrIpList;
        }
        /// <summary>
        /// 取得網卡名稱
        /// </summary>
        public string[] m_F_GetNameList()
        {
            int vm_n_IPListCount = vm_tIpSelecter.m_F_n_GetIpListCount();
            string[] vm_sStrNameList = new string[vm_n_IPListCount];
            for (int i = 0; i < vm_n_IPListCount; i++)
            {
                vm_sStrNameList[i] = vm_tIpSelecter.m_F_s_GetName(i);
            }
            return vm_sStrNameList;
        }
        /// <summary>
        /// Is it real network Inside card and not virtual network card
        /// </summary>
        public bool[] m_F_b_IsPhysicalNetworkCardList()
        {
            int vm_n_IPListCount = vm_tIpSelecter.m_F_n_GetIpListCount();
            bool[] vm_b_StrIsPhysicalNetworkCard = new bool[vm_n_IPListCount];
            for (int i = 0; i < vm_n_IPListCount; i++)
            {
                vm_b_StrIsPhysicalNetworkCard[i] = vm_tIpSelecter.m_F_b_IsPhysicalNetworkCard(i);
            }
            return vm_b_StrIsPhysicalNetworkCard;
        }
        #endregion
    }
}
