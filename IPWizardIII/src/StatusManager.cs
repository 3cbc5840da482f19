/*
 * Holds the UI state: loading, whether the search found cameras, whether an item is selected, its
 * wireless ability and connection type, the search type, the finder mode and the current page.
 * Each m_S_ method sets a fixed combination of these for one situation, and m_F_t_GetStatus copies
 * them into a StatusManagerData. vm_bPageEnableDoNotChange is not in that snapshot and is read
 * through its own getter. Most setters reset it to false, and only the Wireless1 and Wireless2
 * setters accept a value for it.
 */
using System;

namespace IP_Wizard_III
{
    class StatusManager
    {
        private FinderMode vm_tFinderMode;
        //搜尋的ipcam有沒有清單裡面為空的意思
        public bool vm_bSearchIpCamNotFound;
        private bool vm_bListViewItemSelected;//有沒有清單項目被選中
        private bool vm_bListViewSelectedWirelessEnable;
        private SearchType vm_tSearchType;
        private ListViewSelectedConnectStatus vm_tListViewSelectedConnectStatus;

        private Page vm_tPage;
        private bool vm_bLoading;
        private bool vm_bPageEnableDoNotChange;
        public StatusManager()
        {
            m_S_InitSearchStatus();
        }

        #region 副函數 為了整理程式碼
        public void m_S_InitSearchStatus()
        {
            // Starting state: loading, nothing found, index page, list-all mode, nothing selected,
            // Ethernet connection and Basic search.
            vm_bLoading = true;
            vm_bSearchIpCamNotFound = true;
            vm_tPage = Page.Index;
            vm_tFinderMode = FinderMode.ListAll;
            vm_bListViewItemSelected = false;//最一開始預設為搜尋清單還沒出來都是false
            vm_bListViewSelectedWirelessEnable = false;//目前上面選單的ipcam是否有附無線網卡 這要判斷清楚 因為如果下面選單預設無線 但上面發現無線網卡不在則要重置為基本
            vm_tListViewSelectedConnectStatus = ListViewSelectedConnectStatus.Ethernet;//上面選單的ipcam是否為實體網路連線接有線網路
            vm_bPageEnableDoNotChange = false;
            vm_tSearchType = SearchType.Basic;
        }
        /// <summary>
        /// 搜尋訊息有找到
        /// </summary>
        /// <param name="vm_nIndexOfIPCamList">現在選的索引位置</param>
        public void m_S_SearchModeSelectItem(int vm_nIndexOfIPCamList)
        {
            vm_bLoading = false;
            vm_tPage = Page.Index;
            vm_bSearchIpCamNotFound = false;
            vm_bListViewItemSelected = true;
            // The search type is the global manager's value for this index, cast to SearchType.
            vm_tSearchType = (SearchType)GB.vg_cBrowsePacketManager.m_F_t_GetIpCamSearchType(vm_nIndexOfIPCamList);
            // A search type with no case here leaves the wireless flag, connection status and
            // vm_bPageEnableDoNotChange at their previous values.
            switch (vm_tSearchType){//有作出選取listview 動作被啟動
                case SearchType.Basic:
                    vm_bListViewSelectedWirelessEnable = GB.vg_cBrowsePacketManager.m_F_b_GetIpCamIsEnableWifi(vm_nIndexOfIPCamList);
                    string sNetwork = GB.vg_cBrowsePacketManager.m_F_s_GetIpCamMessage_Network_Data(vm_nIndexOfIPCamList);
                    // Only the exact string "Wireless" selects Wireless; any other value,
                    // including null, is treated as Ethernet.
                    if (sNetwork == "Wireless")
                    {
                        vm_tListViewSelectedConnectStatus = ListViewSelectedConnectStatus.Wireless;
                    }
                    else
                    {
                        vm_tListViewSelectedConnectStatus = ListViewSelectedConnectStatus.Ethernet;
                    }
                    vm_bPageEnableDoNotChange = false;
                    break;
                case SearchType.Onvif:
                    vm_bListViewSelectedWirelessEnable = false;
                    vm_tListViewSelectedConnectStatus = ListViewSelectedConnectStatus.Ethernet;
                    vm_bPageEnableDoNotChange = false;
                    break;
            }
            
        }
        /// <summary>
        /// 搜尋訊息沒找到
        /// </summary>
        public void m_S_SearchModeNotSelectItem()
        {
            // Only the selection, loading, page and page flags change; vm_bSearchIpCamNotFound,
            // the search type and the wireless state stay as they were.
            vm_bLoading = false;
            vm_tPage = Page.Index;
            vm_bListViewItemSelected = false;
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetLoadingStatus(bool vm_bValue)
        {
            vm_bLoading = vm_bValue;
            vm_bPageEnableDoNotChange = false;
        }
        /// <summary>
        /// 用來判定搜出來的list 目前正在處於Finder模式
        /// </summary>
        public void m_S_Set_FinderMode(FinderMode vm_tFinderMode_)
        {
            vm_tFinderMode = vm_tFinderMode_;
        }
        /// <summary>
        /// 用來判斷當前進入的Page
        /// </summary>
        public void m_S_SetPageWireless1(bool vm_bPageEnableDoNotChange_ = false)
        {
            // Wireless pages always mark an item as selected and wireless as enabled. The optional
            // argument is the only way any setter makes vm_bPageEnableDoNotChange true.
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.WIRELESS1;
            vm_bListViewItemSelected = true;
            vm_bListViewSelectedWirelessEnable = true;
            vm_bPageEnableDoNotChange = vm_bPageEnableDoNotChange_;
        }
        /// <summary>
        /// 用來判斷當前進入的Page
        /// </summary>
        public void m_S_SetPageWireless2(bool vm_bPageEnableDoNotChange_ = false)
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.WIRELESS2;
            vm_bListViewItemSelected = true;
            vm_bListViewSelectedWirelessEnable = true;
            vm_bPageEnableDoNotChange = vm_bPageEnableDoNotChange_;
        }
        /// <summary>
        /// 用來判斷當前進入的Page
        /// </summary>
        public void m_S_SetPageWireless3()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.WIRELESS3_Test;
            vm_bListViewItemSelected = true;
            vm_bListViewSelectedWirelessEnable = true;
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatch()
        {
            // The batch and LAN setters leave the wireless flag, connection status and search type
            // unchanged.
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH;
            vm_bListViewItemSelected = true;//沒有驗證model之前也許不能按下批次設定也許不太好這裡都是和其他分頁不同的Handle 要方便觀察就不先做合併處裡了
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatchFirmware()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH_Firmware;
            vm_bListViewItemSelected = true;//沒有驗證model之前也許不能按下批次設定也許不太好這裡都是和其他分頁不同的Handle 要方便觀察就不先做合併處裡了
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatchBackup()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH_Backup;
            vm_bListViewItemSelected = true;//沒有驗證model之前也許不能按下批次設定也許不太好這裡都是和其他分頁不同的Handle 要方便觀察就不先做合併處裡了
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatchRestore()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH_Restore;
            vm_bListViewItemSelected = true;//沒有驗證model之前也許不能按下批次設定也許不太好這裡都是和其他分頁不同的Handle 要方便觀察就不先做合併處裡了
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatchFactory()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH_Factory;
            vm_bListViewItemSelected = true;
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageBatchDone()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.BATCH_Done;
            vm_bListViewItemSelected = true;
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageLan1()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.LAN1;
            vm_bListViewItemSelected = true;//沒有驗證model之前也許不能按下批次設定也許不太好這裡都是和其他分頁不同的Handle 要方便觀察就不先做合併處裡了
            vm_bPageEnableDoNotChange = false;
        }
        public void m_S_SetPageLan2()
        {
            vm_bLoading = false;
            vm_bSearchIpCamNotFound = false;
            vm_tPage = Page.LAN2_User;
            vm_bListViewItemSelected = true;//有時候先進行de的關係 先監控初次進入lan2 必須要先讓上面有ipcam 被選擇才能做preview
            vm_bPageEnableDoNotChange = false;
        }
        public bool m_F_b_Get_PageEnableDoNotChange()
        {
            return vm_bPageEnableDoNotChange;
        }

        public StatusManagerData m_F_t_GetStatus()
        {
            // A new object is filled on each call, so changes to it do not affect this manager's
            // fields.
            StatusManagerData vm_tResult = new StatusManagerData();
            vm_tResult.vm_bListViewItemSelected = vm_bListViewItemSelected;
            vm_tResult.vm_bSearchIpCamNotFound = vm_bSearchIpCamNotFound;
            vm_tResult.vm_bListViewSelectedWirelessEnable = vm_bListViewSelectedWirelessEnable;
            vm_tResult.vm_bLoading = vm_bLoading;
            vm_tResult.vm_tFinderMode = vm_tFinderMode;
            vm_tResult.vm_tListViewSelectedConnectStatus = vm_tListViewSelectedConnectStatus;
            vm_tResult.vm_tPage = vm_tPage;
            vm_tResult.vm_tSearchType = vm_tSearchType;
            return vm_tResult;
        }

        public void m_S_BatchLoadingStatus()
        {
            // Like m_S_InitSearchStatus, but the page is BATCH_Done and the finder mode
            // ListHasBeenFound, and the search type is kept rather than reset to Basic.
            vm_bLoading = true;
            vm_bSearchIpCamNotFound = true;
            vm_tPage = Page.BATCH_Done;
            vm_tFinderMode = FinderMode.ListHasBeenFound;
            vm_bListViewItemSelected = false;//最一開始預設為搜尋清單還沒出來都是false
            vm_bListViewSelectedWirelessEnable = false;//目前上面選單的ipcam是否有附無線網卡 這要判斷清楚 因為如果下面選單預設無線 但上面發現無線網卡不在則要重置為基本
            vm_tListViewSelectedConnectStatus = ListViewSelectedConnectStatus.Ethernet;//上面選單的ipcam是否為實體網路連線接有線網路
            vm_bPageEnableDoNotChange = false;
        }
        #endregion
    }
}
