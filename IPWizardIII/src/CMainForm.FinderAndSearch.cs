/*
 * Drives the camera list's search and filter features on the main form. Search clears the packet
 * manager, broadcasts a native discovery packet and an ONVIF probe, and hands both sockets to a
 * worker thread. The two receive callbacks share one lock; each adds every reply to the packet
 * manager keyed by MAC and, in normal mode, appends it to the list as it arrives. Every reply
 * restarts a per-camera stopwatch, and the worker closes the sockets once ten seconds pass without
 * a reply or one minute passes overall. SearchDone then rebuilds the list from the manager or
 * reports a wireless test result. The finder filters that list through vm_cFinder by one of five
 * columns and restores the full result, in the search or batch layout chosen by the list view's
 * tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using IP_Wizard_III.Tool;
using System.Diagnostics;
using System.Threading;



namespace IP_Wizard_III
{
    public partial class CMainForm : XCoolForm.XCoolForm
    {
        /// <summary>
        /// Writes the chosen find column to the config as "Find condition=" plus a column key; the
        /// index order 0 to 4 must match the item order and reverse mapping in m_S_Finder_Init.
        /// Example: index 3 saves "Find condition=Mac", while no selection (-1) falls to the
        /// default and saves DeviceTitle.
        /// </summary>
        private void m_S_SaveConfigData()
        {         
            ConfiginiData vm_tConfigSaveData = new ConfiginiData();            
            
            vm_tConfigSaveData.vm_sFindCondition = "Find condition=";
            switch (comboBox_Finder_FindCondition.SelectedIndex)
            {
                case 0:                                        
                        vm_tConfigSaveData.vm_sFindCondition +=("DeviceTitle");
                        break;
                case 1:
                        vm_tConfigSaveData.vm_sFindCondition += ("IpAddress");
                        break;
                case 2:
                        vm_tConfigSaveData.vm_sFindCondition += ("Port");
                        break;
                case 3:
                        vm_tConfigSaveData.vm_sFindCondition += ("Mac");
                        break;
                case 4:
                        vm_tConfigSaveData.vm_sFindCondition += ("SoftwareVersion");
                        break;                                                                
                default:
                        vm_tConfigSaveData.vm_sFindCondition += ("DeviceTitle");
                        break;
            }            
            GB.vg_cConfigini.m_S_Save(vm_tConfigSaveData);
        }

        /// <summary>
        /// Fills the condition combo with the five column header texts in list column order, using
        /// the font of the first header text, then selects the entry that m_S_SaveConfigData
        /// stored. Clearing first keeps a repeated call from doubling the items.
        /// </summary>
        private void m_S_Finder_Init()
        {
            comboBox_Finder_FindCondition.Items.Clear();
            comboBox_Finder_FindCondition.Font = vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_cFont;
            comboBox_Finder_FindCondition.Items.Add(vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_sText);
            comboBox_Finder_FindCondition.Items.Add(vm_cText.m_F_s_GetText("ColumnHeader_index1").vm_sText);
            comboBox_Finder_FindCondition.Items.Add(vm_cText.m_F_s_GetText("ColumnHeader_index2").vm_sText);
            comboBox_Finder_FindCondition.Items.Add(vm_cText.m_F_s_GetText("ColumnHeader_index3").vm_sText);
            comboBox_Finder_FindCondition.Items.Add(vm_cText.m_F_s_GetText("ColumnHeader_index4").vm_sText);
                        

            // Reverse of the mapping in m_S_SaveConfigData; the items must already be added, since
            // a SelectedIndex beyond the item count is rejected. Any other saved value, including
            // an empty one, selects index 0.
            switch (GB.vg_cConfigini.vm_sFindCondition)
            {
                case "DeviceTitle":
                    comboBox_Finder_FindCondition.SelectedIndex = 0;
                    break; 
                case "IpAddress":
                    comboBox_Finder_FindCondition.SelectedIndex = 1;
                    break;
                case "Port":
                    comboBox_Finder_FindCondition.SelectedIndex = 2;
                    break;
                case "Mac":
                    comboBox_Finder_FindCondition.SelectedIndex = 3;
                    break;
                case "SoftwareVersion":
                    comboBox_Finder_FindCondition.SelectedIndex = 4;
                    break;                                   
                default:
                    comboBox_Finder_FindCondition.SelectedIndex = 0;
                    break;
            }            
        }
        /// <summary>
        /// Filters the current results by the typed text and the chosen column, redraws the list in
        /// whichever layout the list view's tag names, and marks the finder as showing a filtered
        /// list, which makes m_S_EnableFinderGroup enable the back button.
        /// </summary>
        private void m_S_Finder_Find()
        {
            LocgicData_Finder vm_tData = new LocgicData_Finder();            
            listViewItemStruct[] vm_tResultFind;
            ListMode CMode;
            vm_tData.vm_sFindText = textBox_Finder_FindText.Text;
            // Index 0 to 4 follows the same column order as the combo items; with no selection the
            // condition keeps whatever value a new LocgicData_Finder holds.
            switch (comboBox_Finder_FindCondition.SelectedIndex)
            {
                case 0:
                    vm_tData.vm_tFindCondition = FindCondition.DeviceTitle;
                    break;
                case 1:
                    vm_tData.vm_tFindCondition = FindCondition.IpAddress;
                    break;
                case 2:
                    vm_tData.vm_tFindCondition = FindCondition.Port;
                    break;
                case 3:
                    vm_tData.vm_tFindCondition = FindCondition.Mac;
                    break;
                case 4:
                    vm_tData.vm_tFindCondition = FindCondition.SoftwareVersion;
                    break;
            }            
            // The query must reach vm_cFinder before m_F_t_FindIpCam runs, because the find works
            // from the data handed over here.
            vm_cFinder.m_S_DataUpdate(vm_tData);
            vm_tResultFind = vm_cFinder.m_F_t_FindIpCam();


            // A tag of "BatchMode" selects the batch layout; any other value, including null,
            // selects the search layout.
            if ((string)IpCamListView.Tag == "BatchMode")
            {
                CMode = ListMode.BatchMode;
            }
            else
            {
                CMode = ListMode.SearchMode;
            } 
            

            switch (CMode)
            {
                case ListMode.SearchMode:
                    m_S_InitColumnHeaderSearchMode();
                    m_S_IpCamListViewItemsAdd_SearchMode(vm_tResultFind);
                    break;
                case ListMode.BatchMode:
                    m_S_InitColumnHeaderBatchMode();
                    m_S_IpCamListViewItemsAdd_BatchMode(vm_tResultFind);
                    break;
                default:
                    MB.m_S_CrashErrorAndExit("m_S_Finder_Find ListMode default happen","20180411030301");
                    break;
            }

            vm_cStatusManager.m_S_Set_FinderMode(FinderMode.ListHasBeenFound);
            // When rows remain, the first one is selected and its MAC is mapped back to a packet
            // manager index, so the status manager tracks the camera shown as selected. An empty
            // result leaves the selection state as it was.
            if(IpCamListView.Items.Count > 0)
            {
                textBox_Finder_FindText.Focus();
                IpCamListView.Items[0].Selected = true;
                string   vm_sMac   = GetIpCamListViewSelectedMac();
                int    vm_nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);

                vm_cStatusManager.m_S_SearchModeSelectItem(vm_nIndex);
                
            }

            // Runs last so that control enablement reflects the finder mode and selection set
            // above.
            m_S_StatusManagerUI_SetEnableByStatus();
        }
        /// <summary>
        /// Restores the unfiltered list from m_F_t_GetOriginalIpCam in the current layout and
        /// returns the finder to ListAll, which makes m_S_EnableFinderGroup disable the back
        /// button. The first-row selection works as in m_S_Finder_Find.
        /// </summary>
        private void m_S_Finder_Back()
        {
            ListMode CMode;
            if ((string)IpCamListView.Tag == "BatchMode")
            {
                CMode = ListMode.BatchMode;
            }
            else
            {
                CMode = ListMode.SearchMode;
            }

            listViewItemStruct[]vm_tResultFind = null;
            switch (CMode)
            {
                case ListMode.SearchMode:
                    m_S_InitColumnHeaderSearchMode();
                    vm_tResultFind = vm_cFinder.m_F_t_GetOriginalIpCam();
                    m_S_IpCamListViewItemsAdd_SearchMode(vm_tResultFind);                                        
                    break;
                case ListMode.BatchMode:
                    m_S_InitColumnHeaderBatchMode();
                    vm_tResultFind = vm_cFinder.m_F_t_GetOriginalIpCam();
                    m_S_IpCamListViewItemsAdd_BatchMode(vm_tResultFind);
                    break;  
                default:
                    MB.m_S_CrashErrorAndExit("m_S_Finder_Find ListMode default happen", "20180411030302");
                    break;
            }

            vm_cStatusManager.m_S_Set_FinderMode(FinderMode.ListAll);
            if (IpCamListView.Items.Count > 0)
            {
                textBox_Finder_FindText.Focus();
                IpCamListView.Items[0].Selected = true;
                string vm_sMac   = GetIpCamListViewSelectedMac();
                int    vm_nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);

                vm_cStatusManager.m_S_SearchModeSelectItem(vm_nIndex);

            }

            m_S_StatusManagerUI_SetEnableByStatus();
        }
        private void textBox_Finder_FindText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box runs the same find as clicking the submit picture.
            if (e.KeyCode == Keys.Enter)
            {
                m_S_Finder_Find();
            }
        }

        private void pictureBox_Finder_FindSubmit_Click(object sender, EventArgs e)
        {
            m_S_Finder_Find();
        }

        private void button_Finder_GoBack_Click(object sender, EventArgs e)
        {
            m_S_Finder_Back();
        }

        /// <summary>
        /// The submit control is a picture box, so its enabled or disabled look comes from swapping
        /// between the two customized images.
        /// </summary>
        private void pictureBox_Finder_FindSubmit_EnabledChanged(object sender, EventArgs e)
        {
            if (pictureBox_Finder_FindSubmit.Enabled)
            {
                pictureBox_Finder_FindSubmit.Image = Customization.vg_cFindButton_Enable;
            }
            else
            {
                pictureBox_Finder_FindSubmit.Image = Customization.vg_cFindButton_Disable;
            }
        }

        /// <summary>
        /// Shows the rows of the search list, in their order, with the batch columns and check
        /// boxes.
        /// </summary>
        private void m_S_IpCamListViewChangeToBatchMode()
        {
            listViewItemStruct[] vm_tItemData = new listViewItemStruct[IpCamListView.Items.Count];
            for (int i = 0; i < vm_tItemData.Length; i++)
            {
                // Cells are read by position, so the list must still be in the search layout, with
                // name, IP, port, MAC and firmware in columns 0 to 4.
                ListViewItem.ListViewSubItemCollection vm_cCells = IpCamListView.Items[i].SubItems;
                vm_tItemData[i].vm_sDeviceName = vm_cCells[0].Text;
                vm_tItemData[i].vm_sIp = vm_cCells[1].Text;
                vm_tItemData[i].vm_sPort = vm_cCells[2].Text;
                vm_tItemData[i].vm_sMac = vm_cCells[3].Text;
                vm_tItemData[i].vm_sFirmwareVersion = vm_cCells[4].Text;
            }
            m_S_InitColumnHeaderBatchMode();
            m_S_IpCamListViewItemsAdd_BatchMode(vm_tItemData);
        }

        /// <summary>
        /// Appends one row per entry in array order without clearing existing rows; an empty array
        /// adds nothing.
        /// </summary>
        private void m_S_IpCamListViewItemsAdd_SearchMode(listViewItemStruct[] vm_tItemData)
        {
            
            for (int i = 0; i < vm_tItemData.Length; i++)
            {
                ListViewItem vm_tListViewItem = new ListViewItem(new string[] {vm_tItemData[i].vm_sDeviceName, vm_tItemData[i].vm_sIp, vm_tItemData[i].vm_sPort, vm_tItemData[i].vm_sMac, vm_tItemData[i].vm_sFirmwareVersion});
                vm_tListViewItem.Font = Customization.vg_clistViewFont;
                IpCamListView.Items.Add(vm_tListViewItem);
            }            
        }

        /// <summary>
        /// Looks up each entry's packet manager index by MAC to read how the camera was found. Only
        /// cameras the manager reports as SearchType.Basic get a row, so the batch list can be
        /// shorter than the input.
        /// </summary>
        private void m_S_IpCamListViewItemsAdd_BatchMode(listViewItemStruct[] vm_tItemData)
        {  
            for (int i = 0; i < vm_tItemData.Length; i++)
            {
                int          vm_nIndex      = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_tItemData[i].vm_sMac);
                SearchType   vm_tSearchType = (SearchType)(GB.vg_cBrowsePacketManager.m_F_t_GetIpCamSearchType(vm_nIndex));
                if (vm_tSearchType == SearchType.Basic)
                {
                    // The empty first and last cells pad the five data fields into the seven batch
                    // columns, which puts the device name in column 1.
                    ListViewItem vm_tListViewItem = new ListViewItem(new string[] { "", vm_tItemData[i].vm_sDeviceName, vm_tItemData[i].vm_sIp, vm_tItemData[i].vm_sPort, vm_tItemData[i].vm_sMac, vm_tItemData[i].vm_sFirmwareVersion, "" });
                    vm_tListViewItem.Font = Customization.vg_clistViewFont;
                    IpCamListView.Items.Add(vm_tListViewItem);
                }                
            }
        }
        /// <summary>
        /// The back button is enabled only while a filtered list is shown, because in ListAll there
        /// is nothing to return to; the other finder controls are enabled in both cases.
        /// </summary>
        private void m_S_EnableFinderGroup()
        {
            if (vm_cStatusManager.m_F_t_GetStatus().vm_tFinderMode == FinderMode.ListAll)
            {
                button_Finder_GoBack.Enabled = false;
            }
            else
            {
                button_Finder_GoBack.Enabled = true;
            }
            
            textBox_Finder_FindText.Enabled              = true;
            pictureBox_Finder_FindSubmit.Enabled         = true;
            comboBox_Finder_FindCondition.Enabled        = true;
        }
        private void m_S_DisableFinderGroup()
        {
            button_Finder_GoBack.Enabled                 = false;
            textBox_Finder_FindText.Enabled              = false;
            pictureBox_Finder_FindSubmit.Enabled         = false;
            comboBox_Finder_FindCondition.Enabled        = false;
        }


        /// <summary>
        /// Starts a full search: it resets the status and UI, sets the search column headers,
        /// clears the selection, switches to the main tabs with the progress bar at 0, and then
        /// calls Search.
        /// </summary>
        private void m_S_RunSearch()
        {
            vm_cStatusManager.m_S_InitSearchStatus();
            m_S_StatusManagerUI_SetEnableByStatus();           

            IpCamListView.Focus();
            m_S_InitColumnHeaderSearchMode();
          
            // The tab, selection and progress changes go through Invoke so that they run on the UI
            // thread.
            this.Invoke(new MethodInvoker(() => {
            m_S_NoSelectedListItem();
            tabControl_Sub.SelectedTab = tabPage_Sub;
            tabControl_Main.SelectedTab = TabPage_Main;
            progressBar.Value = 0;
            progressBar.Visible = true;
            }));

            // Setting this flag puts the receive callbacks in list mode, where each new camera is
            // appended as it arrives. Clearing the wireless test record keeps a match from an
            // earlier run from being reported.
            vm_bShowListItem = true;
            vm_tTestFindMac.vm_bExist = false;
            vm_tTestFindMac.vm_sTargetMac = "";
            vm_tTestFindMac.vm_sIp ="";
                        
            Search();
        }
        /// <summary>
        /// Clears the previous results, paces the new search against the last finished one, sends
        /// both broadcasts, and leaves the waiting to the Searching thread. Each failure path stops
        /// the per-camera timer and calls SearchDone(false), unless the program is closing.
        /// </summary>
        private void Search()
        {
            vm_nListViewItemCount = 0;
            // Emptying the manager before broadcasting keeps replies from an earlier search out of
            // this one.
            GB.vg_cBrowsePacketManager.m_S_Clear();
            // Stopping the timer freezes the time since the last search finished (SearchDone
            // restarts it), so the value read below does not keep growing.
            CStartFromSearchFinnishTimer.Stop();

            this.Invoke(new MethodInvoker(() => {
                progressBar.Value = 50;
            }));            

                Thread.Sleep(25);
                long vm_lSinceLastSearchMs = CStartFromSearchFinnishTimer.ElapsedMilliseconds;
                // The progress bar shows 50 before this wait and 60 after it; the receive
                // callbacks then add 1 per camera, up to 95.
                m_S_WaitSearchIntervalTime(vm_lSinceLastSearchMs, 99 - 50 - vm_nSearchWaitTimeSec);
                this.Invoke(new MethodInvoker(() =>
                {
                    progressBar.Value = 60;
                }));
                
            Thread.Sleep(25);

            
            // Started before the broadcasts, so the Searching thread still ends after about ten
            // seconds if nobody answers.
            CSearchPerIpcamTimer.Reset();
            CSearchPerIpcamTimer.Start();



            // Native discovery: the packet goes out from the address the Bonjour helper reports
            // for the network card, and the returned socket also receives the replies.
            BrowsePacket vm_tSearchPacket = GB.vg_cBrowsePacketManager.m_F_t_CreateBroadcastPacket();
            Socket vm_cSendSockFd = GB.vg_cBrowsePacketManager.m_F_c_SendBroadcastPacket(vm_tSearchPacket, GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard());
            // No socket is open yet on this path, so only the timer needs stopping before
            // reporting an empty search.
            if (vm_cSendSockFd == null)
            {
                lock (vm_cPerTimeLocker)
                {
                    CSearchPerIpcamTimer.Stop();
                }


                // While the program is closing, SearchDone is skipped, so nothing is invoked onto
                // a form that is shutting down.
                if (vg_bIpwizardClosed)
                {
                     return;
                }



                SearchDone(false);
                return;
            }

            EndPoint vm_cEnd = new IPEndPoint(IPAddress.Any, 0);
            // ReceiveCallback marshals a fixed-size struct from the start of the buffer, so
            // clearing it first makes the bytes past a short reply read as zero instead of
            // leftover data.
            Array.Clear(vm_bReceiveBuffer, 0, vm_bReceiveBuffer.Length);
            // One receive is armed per socket and each callback rearms it, so replies keep
            // arriving until the socket is closed.
            vm_cSendSockFd.BeginReceiveFrom(vm_bReceiveBuffer, 0, vm_bReceiveBuffer.Length, SocketFlags.None, ref vm_cEnd, new AsyncCallback(ReceiveCallback), vm_cSendSockFd);



            // The ONVIF probe goes out on a second socket; OnvifReceiveCallback handles its
            // replies with a separate buffer.
            Socket vm_cOnvifSendSockFd = GB.vg_cBrowsePacketManager.m_F_c_SendOnvifSearchBroadcast(GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard());
            if (vm_cOnvifSendSockFd == null)
            {
                lock (vm_cPerTimeLocker)
                {
                    CSearchPerIpcamTimer.Stop();
                }

                // The native socket already has a receive pending, so it is closed here;
                // ReceiveCallback catches the ObjectDisposedException this produces and does not
                // rearm.
                vm_cSendSockFd.Close();

                if (vg_bIpwizardClosed)
                {
                    
                    return;
                }



                SearchDone(false);
                return;
            }
            EndPoint vm_cOnvifEnd = new IPEndPoint(IPAddress.Any, 0);
            Array.Clear(vm_bOnvifReceiveBuffer, 0, vm_bOnvifReceiveBuffer.Length);
            vm_cOnvifSendSockFd.BeginReceiveFrom(vm_bOnvifReceiveBuffer, 0, vm_bOnvifReceiveBuffer.Length, SocketFlags.None, ref vm_cOnvifEnd, new AsyncCallback(OnvifReceiveCallback), vm_cOnvifSendSockFd);






            // The wait runs on its own thread, which owns both sockets from here on and closes
            // them.
            var vm_cSearching = new Thread(Searching);
            SearchingSocket vm_cSearchStruct = new SearchingSocket();
            vm_cSearchStruct.BaseSocket      = vm_cSendSockFd;
            vm_cSearchStruct.onvifSocket     = vm_cOnvifSendSockFd;
            vm_cSearching.Start(vm_cSearchStruct);
        }

        /// <summary>
        /// Polls every 25 ms until the per-camera timer passes 10000 ms, a 60000 ms deadline
        /// passes, or the program closes. Both callbacks restart the per-camera timer on every
        /// reply, so a search lasts until ten quiet seconds follow the last reply. Example: replies
        /// at 1 s and 4 s end the search at about 14 s.
        /// </summary>
        private void Searching(object param)
        {
            SearchingSocket vm_cSearchStruct = (SearchingSocket)param;
            Socket vm_cSock     = vm_cSearchStruct.BaseSocket;
            Socket vm_cOnvifSok = vm_cSearchStruct.onvifSocket;


            // The flag is raised before the wait starts; the first reply from either callback
            // clears it.
            lock (vm_cFirstLocker)
            {
                vm_bIsFirstTime = true;
            }




            Stopwatch vm_cDeadLine = new Stopwatch();
            vm_cDeadLine.Reset();
            vm_cDeadLine.Start();
            
            while (true)
            {
                Thread.Sleep(25);
                // When the program closes, the wait ends at once: both sockets are closed and
                // SearchDone is skipped.
                if (vg_bIpwizardClosed)
                {
                    vm_cSock.Close();
                    vm_cOnvifSok.Close();

                    return;
                }


                if (vm_cDeadLine.ElapsedMilliseconds > 60000)
                {
                    // 超過 一分鐘 還停在這, 直接砍掉.
                    break;
                }

                // The first-reply flag only chooses the branch; both branches break once the timer
                // passes 10000 ms, so the outcome is the same before and after the first reply.
                bool vm_bIsFirstSearch = true;
                lock (vm_cFirstLocker)
                {
                    vm_bIsFirstSearch = vm_bIsFirstTime;
                }

            
                long vm_lSearchTime = 0;
                // The callbacks reset this timer under the same lock, so reading it and resetting
                // it never overlap.
                lock (vm_cPerTimeLocker)
                {
                    vm_lSearchTime = CSearchPerIpcamTimer.ElapsedMilliseconds;
                }



                if (vm_bIsFirstSearch == true)
                {
                    if (vm_lSearchTime <= 10000)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {                    
                    if (vm_lSearchTime > 10000)
                    {
                        break;    
                    }
                }
            }

            // Stopping the timer under the lock keeps late callbacks from restarting it, because
            // they reset only a running timer.
            lock (vm_cPerTimeLocker)
            {
                CSearchPerIpcamTimer.Stop();
            }


            // Closing the sockets ends each receive chain; the pending callback catches the
            // resulting exception and does not rearm.
            vm_cSock.Close();
            vm_cOnvifSok.Close();

            if (vg_bIpwizardClosed)
            {
                return;
            }



            SearchDone();
        }
        /// <summary>
        /// Finishes a search on the UI thread. When vm_bShowListItem is false, it reports the
        /// wireless test: success with the found IP, which also sets vm_bWirelessTestOK, or
        /// failure. Otherwise it rebuilds the list from the manager, selects the first camera and
        /// restarts the time-since-search timer.
        /// </summary>
        private void SearchDone(bool vm_bShowItem = true)
        {
            // cancel search && show test wireless state.
            if (vm_bShowListItem == false)
            {
                this.Invoke(new MethodInvoker(() => {
                    vm_cStatusManager.m_S_SetPageWireless3();
                    m_S_StatusManagerUI_SetEnableByStatus();
                    progressBar.Visible = false;
                }));

                if (vm_tTestFindMac.vm_bExist == true)
                {
                    this.Invoke(new MethodInvoker(() => {
                        // The form is disabled around the modal box so that no other control can
                        // start work until the box is dismissed.
                        this.Enabled = false;
                        MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_WIRELESS3_Test_Successful").vm_sText + vm_tTestFindMac.vm_sIp, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Enabled = true;
                    }));
                    vm_bWirelessTestOK   = true;
                }
                else
                {
                    this.Invoke(new MethodInvoker(() => {
                        this.Enabled = false;
                        MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_WIRELESS3_Test_Fail").vm_sText, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Enabled = true;
                    }));
                }
                
                return;
            }

 
            this.Invoke(new MethodInvoker(() => {
                // An InvalidOperationException raised anywhere in this block is swallowed, and the
                // remaining steps, including the timer restart, are skipped.
                try
                {                    
                    // The counter and the status bar both read the manager's camera count, which
                    // includes cameras from both kinds of reply.
                    label_ipCamCounter.Text = GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum().ToString();                    
                    xtl.ThemeForm.StatusBar.BarItems[1].BarItemText = "Total number of IP Cam:" + GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum().ToString();                    
                    xtl.ThemeForm.Invalidate();
                    progressBar.Visible = false;
                    GB.vg_cBrowsePacketManager.m_S_ReceiveBrowsePacketFinnish();                    
                

                    // The rows the callbacks added as replies arrived are dropped and rebuilt from
                    // the manager in index order, before the sorter set below reorders them.
                    IpCamListView.Items.Clear();                    
                    
                    for (int i = 0; i < GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum(); i++)
                    {
                        listViewItemStruct vm_tTempIpCamListViewItem = MC.m_F_tGetIpCamListViewItem(i);                                                
                        ListViewItem vm_tListViewItem = new ListViewItem(new string[] { vm_tTempIpCamListViewItem.vm_sDeviceName, vm_tTempIpCamListViewItem.vm_sIp, vm_tTempIpCamListViewItem.vm_sPort, vm_tTempIpCamListViewItem.vm_sMac, vm_tTempIpCamListViewItem.vm_sFirmwareVersion});
                        vm_tListViewItem.Font = vg_tFontIpCamListViewItem;
                        IpCamListView.Items.Add(vm_tListViewItem);
                    }

                    IpCamListView.ListViewItemSorter = new ListViewColumnSorter();                    
                    vm_cStatusManager.m_S_Set_FinderMode(FinderMode.ListAll);                    

                    // Row 0 is selected and its MAC is mapped to a manager index, so the status
                    // manager stays on the camera shown as selected whatever order the sorter
                    // produced.
                    if(IpCamListView.Items.Count > 0)
                    {
                        IpCamListView.Items[0].Selected = true;
                        string vm_sMac   = GetIpCamListViewSelectedMac();
                        int    vm_nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);
                        // False comes from the socket failure paths in Search; in that case the
                        // list is emptied and reported as having no camera even if rows were read.
                        if (vm_bShowItem == true)
                        {

                            vm_cStatusManager.m_S_SearchModeSelectItem(vm_nIndex);

                            m_S_StatusManagerUI_SetEnableByStatus();
                            textBox_Finder_FindText.Focus();


                        }
                        else
                        {
                            IpCamListView.Items.Clear();
                            vm_cStatusManager.m_S_SearchModeNotSelectItem();
                            m_S_StatusManagerUI_SetEnableByStatus();
                            this.Enabled = false;
                            MB.m_S_Information(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_No_camera_found").vm_sText);
                            this.Enabled = true;
                        }

                    }
                    else
                    {
                        vm_cStatusManager.m_S_SearchModeNotSelectItem();
                        m_S_StatusManagerUI_SetEnableByStatus();                        
                        this.Enabled = false;
                        MB.m_S_Information(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_No_camera_found").vm_sText);
                        this.Enabled = true;
                    }

                    // This timer is restarted only after a finished list search, and it gives the
                    // next Search its time since this one.
                    CStartFromSearchFinnishTimer.Reset();
                    CStartFromSearchFinnishTimer.Start();
                }
                catch (System.InvalidOperationException) {}


            }));

        }

        /// <summary>
        /// Returns the text between the first vm_sStart and the next vm_sEnd after it, or null if
        /// either marker is missing. Example: source "&lt;a&gt;xy&lt;/a&gt;", start "&lt;a&gt;" and
        /// end "&lt;/a&gt;" give "xy"; markers that touch give "".
        /// </summary>
        private string m_F_s_ParsingSubString(string vm_sSource, string vm_sStart, string vm_sEnd)
        {
            int vm_nStartIndex = vm_sSource.IndexOf(vm_sStart, 0);
            if (vm_nStartIndex != -1)
            {
                int vm_nBegin    = vm_nStartIndex + vm_sStart.Length;
                int vm_nEndIndex = vm_sSource.IndexOf(vm_sEnd, vm_nBegin);
                if (vm_nEndIndex != -1)
                {
                    return vm_sSource.Substring(vm_nBegin, vm_nEndIndex - vm_nBegin);
                }
            }
            return null;
        }

        /// <summary>
        /// Unescapes the text repeatedly until it stops changing, so names encoded more than once
        /// are fully decoded. Example: "Cam%2520A" becomes "Cam%20A", then "Cam A", which is stable
        /// and is returned. Text without escapes is returned after one pass.
        /// </summary>
        private static string DecodeUrlString(string url)
        {
            string vm_sDecoded;
            while ((vm_sDecoded = Uri.UnescapeDataString(url)) != url)
            {
                url = vm_sDecoded;
            }
            return vm_sDecoded;
        }

        /// <summary>
        /// Handles one ONVIF probe reply. It extracts the name, MAC and service address, builds a
        /// BrowsePacket with search type 1, and adds it to the manager the same way as a native
        /// reply. It holds the same lock as ReceiveCallback, and it rearms the receive at the end
        /// unless a closed socket ends the chain with an exception.
        /// </summary>
        public void OnvifReceiveCallback(IAsyncResult ar)
        {
            lock (vm_cSearchingLocker)
            {
                try
                {
                    Socket vm_cSock = (Socket)ar.AsyncState;
                    EndPoint vm_cEnd = new IPEndPoint(IPAddress.Any, 0);
                    vm_cSock.EndReceiveFrom(ar, ref vm_cEnd);

                    // The whole buffer is decoded, including the zero bytes left after the reply
                    // by the clear before each receive.
                    string vm_sMessage = Encoding.ASCII.GetString(vm_bOnvifReceiveBuffer);
                    // The name scope ends at the next space, which separates entries in the scope
                    // list, or at the closing tag when it is the last entry. A reply without a
                    // name scope is ignored, but it still restarts the timer below.
                    string vm_sName    = m_F_s_ParsingSubString(vm_sMessage, "onvif://www.onvif.org/name/", "<");
                    if (vm_sName != null)
                    {
                        // The text is split before it is decoded, so a space produced by decoding
                        // stays in the name.
                        vm_sName = DecodeUrlString(vm_sName.Split(' ')[0]);
                        int vm_nAddressEnd = vm_sMessage.IndexOf("</a:Address>");
                        // The 12 characters just before "</a:Address>" are taken as the MAC, so at
                        // least 12 characters must precede the tag for the Substring to be valid.
                        // Example: "...-AABBCCDDEEFF</a:Address>" gives "AABBCCDDEEFF".
                        if (vm_nAddressEnd >= 12)
                        {
                            string vm_sMac       = vm_sMessage.Substring(vm_nAddressEnd - 12, 12);
                            string vm_sStart     = "<d:XAddrs>http://";
                            string vm_sEnd       = "/onvif/device_service";
                            string vm_sHost      = m_F_s_ParsingSubString(vm_sMessage, vm_sStart, vm_sEnd);
                            int vm_nDefaultPort  = 80;
                            bool vm_bHttps       = false;
                            // An http address is tried first; https is tried only if none is
                            // found, and it switches the default port to 443.
                            if (vm_sHost == null)
                            {
                                vm_sStart       = "<d:XAddrs>https://";
                                vm_sEnd         = "/onvif/device_service";
                                vm_sHost        = m_F_s_ParsingSubString(vm_sMessage, vm_sStart, vm_sEnd);
                                vm_nDefaultPort = 443;
                                vm_bHttps       = true;
                            }

                            if (vm_sHost != null)
                            {
                                int vm_nPort        = 0;
                                string vm_sIp       = "";
                                bool vm_bPortValid  = true;
                                // Example: host "h:8080" gives IP "h" and port 8080, while host
                                // "h" takes the default of 80 or 443. A port the validator rejects
                                // drops the reply.
                                int vm_nColonIndex  = vm_sHost.IndexOf(":", 0);
                                if (vm_nColonIndex == -1)
                                {
                                    vm_sIp   = vm_sHost;
                                    vm_nPort = vm_nDefaultPort;
                                }
                                else
                                {
                                    vm_sIp = vm_sHost.Substring(0, vm_nColonIndex);
                                    string vm_sPort = vm_sHost.Substring(vm_nColonIndex + 1);
                                    if (ValidChecker.m_F_b_IsValidatePort(vm_sPort))
                                    {
                                        vm_nPort = Convert.ToInt32(vm_sPort);
                                    }
                                    else
                                    {
                                        vm_bPortValid = false;
                                    }
                                }

                                // Only replies whose IP and port both pass validation become
                                // cameras; the name fills both the title and the description, and
                                // the firmware field is given an empty string.
                                if (vm_bPortValid && ValidChecker.m_F_bIsValidIp(vm_sIp, false))
                                {
                                    BrowsePacket vm_tPacket = new BrowsePacket();
                                    vm_tPacket.vm_tPayload.vm_nIP_Addr             = DataConverter.m_F_n_StrToIp(vm_sIp);
                                    vm_tPacket.vm_tPayload.vm_nWebPort             = (ushort)vm_nPort;
                                    vm_tPacket.vm_tPayload.vm_bMAC                 = DataConverter.m_F_n_MacStringToMacByte(vm_sMac);
                                    vm_tPacket.vm_tExtInfo.vm_sExDeviceTitle       = DataConverter.m_F_b_StrToASCiiPlusNullCharacter(vm_sName, 32);
                                    vm_tPacket.vm_tPayload.vm_bDescription         = DataConverter.m_F_b_StrToASCiiPlusNullCharacter(vm_sName, 32);
                                    vm_tPacket.vm_tExtInfo.vm_tSearchType          = 1;
                                    vm_tPacket.vm_tExtInfo.vm_sFwVersion           = DataConverter.m_F_b_StrToASCiiPlusNullCharacter("", 32);
                                    // The https and policy fields record which scheme the service
                                    // address used.
                                    if (vm_bHttps)
                                    {
                                        vm_tPacket.vm_tExtInfo.vm_sHttpsenable          = DataConverter.m_F_s_StrToASCiiPlusNullCharacter("yes", 4);
                                        vm_tPacket.vm_tExtInfo.vm_sSystemBoaGroupPolicy = DataConverter.m_F_s_StrToASCiiPlusNullCharacter("https", 8);
                                    }
                                    else
                                    {
                                        vm_tPacket.vm_tExtInfo.vm_sHttpsenable          = DataConverter.m_F_s_StrToASCiiPlusNullCharacter("no", 4);
                                        vm_tPacket.vm_tExtInfo.vm_sSystemBoaGroupPolicy = DataConverter.m_F_s_StrToASCiiPlusNullCharacter("http", 8);
                                    }

                                    // The MAC, as a 64-bit key, identifies the camera in the
                                    // manager, the same way as in ReceiveCallback. An index of -1
                                    // produces no row.
                                    ulong vm_nMacKey = DataConverter.m_F_n_MacByteToInt64(vm_tPacket.vm_tPayload.vm_bMAC);
                                    int   vm_nIndex  = GB.vg_cBrowsePacketManager.m_S_AddIpcam(vm_nMacKey, vm_tPacket);
                                    if (vm_nIndex != -1)
                                    {
                                        listViewItemStruct vm_tItemData = MC.m_F_tGetIpCamListViewItem(vm_nIndex);
                                        if (vm_tItemData.vm_sMac != "")
                                        {
                                            // In wireless test mode nothing is shown; the reply is
                                            // only counted and compared with the target MAC, and
                                            // its IP is recorded on a match.
                                            if (vm_bShowListItem == false)
                                            {
                                                if (vm_tTestFindMac.vm_sTargetMac == vm_tItemData.vm_sMac)
                                                {
                                                    vm_tTestFindMac.vm_bExist = true;
                                                    vm_tTestFindMac.vm_sIp    = vm_tItemData.vm_sIp;
                                                }
                                                vm_nListViewItemCount++;
                                            }
                                            else
                                            {
                                                ListViewItem vm_tListViewItem = new ListViewItem(new string[] { vm_tItemData.vm_sDeviceName, vm_tItemData.vm_sIp, vm_tItemData.vm_sPort, vm_tItemData.vm_sMac, vm_tItemData.vm_sFirmwareVersion });
                                                vm_tListViewItem.Font = vg_tFontIpCamListViewItem;
                                                // The list and the progress bar belong to the UI
                                                // thread, so the row is added through Invoke;
                                                // progress grows by 1 per camera and stops at 95.
                                                this.Invoke(new MethodInvoker(() => {
                                                    IpCamListView.Items.Add(vm_tListViewItem);
                                                    if (progressBar.Value < 95)
                                                    {
                                                        progressBar.Value = progressBar.Value + 1;
                                                    }
                                                }));
                                                vm_nListViewItemCount++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Every reply, whether it parsed or not, clears the first-reply flag and
                    // restarts the quiet-period timer.
                    lock (vm_cFirstLocker)
                    {
                        vm_bIsFirstTime = false;
                    }

                    lock (vm_cPerTimeLocker)
                    {
                        // A stopped timer means the search has already ended, so a late reply does
                        // not restart it.
                        if (CSearchPerIpcamTimer.IsRunning)
                        {
                            CSearchPerIpcamTimer.Reset();
                            CSearchPerIpcamTimer.Start();
                        }
                    }

                    // The receive is rearmed on the same socket with a cleared buffer; if the
                    // socket was closed, this throws and the catch ends the chain.
                    EndPoint vm_cNextEnd = new IPEndPoint(IPAddress.Any, 0);
                    Array.Clear(vm_bOnvifReceiveBuffer, 0, vm_bOnvifReceiveBuffer.Length);
                    vm_cSock.BeginReceiveFrom(vm_bOnvifReceiveBuffer, 0, vm_bOnvifReceiveBuffer.Length, SocketFlags.None, ref vm_cNextEnd, new AsyncCallback(OnvifReceiveCallback), vm_cSock);
                }
                catch (ObjectDisposedException) {}
                catch (InvalidOperationException) {}
            }
        }

        /// <summary>
        /// Handles one native discovery reply: it marshals the buffer into a BrowsePacket, tags it
        /// with search type 0 and adds it to the manager by MAC. Listing, test matching, the timer
        /// restart and rearming work as in OnvifReceiveCallback.
        /// </summary>
        public void ReceiveCallback(IAsyncResult ar)
        {
            lock (vm_cSearchingLocker)
            {
                try
                {
                    Socket vm_cSock = (Socket)ar.AsyncState;
                    EndPoint vm_cEnd = new IPEndPoint(IPAddress.Any, 0);
                    vm_cSock.EndReceiveFrom(ar, ref vm_cEnd);

                    BrowsePacket vm_tPacket = new BrowsePacket();
                    // The struct is read from the first Marshal.SizeOf bytes of the buffer,
                    // whatever length was received, through unmanaged memory that is freed right
                    // after.
                    int    vm_nSize   = Marshal.SizeOf(vm_tPacket);
                    IntPtr vm_pBuffer = Marshal.AllocHGlobal(vm_nSize);
                    Marshal.Copy(vm_bReceiveBuffer, 0, vm_pBuffer, vm_nSize);
                    vm_tPacket = (BrowsePacket)Marshal.PtrToStructure(vm_pBuffer, typeof(BrowsePacket));
                    Marshal.FreeHGlobal(vm_pBuffer);

                    ulong vm_nMacKey = DataConverter.m_F_n_MacByteToInt64(vm_tPacket.vm_tPayload.vm_bMAC);
                    // Marks the camera as found by the native broadcast, unlike the 1 set for
                    // ONVIF replies.
                    vm_tPacket.vm_tExtInfo.vm_tSearchType = 0;
                    int vm_nIndex = GB.vg_cBrowsePacketManager.m_S_AddIpcam(vm_nMacKey, vm_tPacket);
                    if (vm_nIndex != -1)
                    {
                        listViewItemStruct vm_tItemData = MC.m_F_tGetIpCamListViewItem(vm_nIndex);
                        if (vm_tItemData.vm_sMac != "")
                        {
                            if (vm_bShowListItem == false)
                            {
                                if (vm_tTestFindMac.vm_sTargetMac == vm_tItemData.vm_sMac)
                                {
                                    vm_tTestFindMac.vm_bExist = true;
                                    vm_tTestFindMac.vm_sIp    = vm_tItemData.vm_sIp;
                                }
                                vm_nListViewItemCount++;
                            }
                            else
                            {
                                ListViewItem vm_tListViewItem = new ListViewItem(new string[] { vm_tItemData.vm_sDeviceName, vm_tItemData.vm_sIp, vm_tItemData.vm_sPort, vm_tItemData.vm_sMac, vm_tItemData.vm_sFirmwareVersion });
                                vm_tListViewItem.Font = vg_tFontIpCamListViewItem;
                                this.Invoke(new MethodInvoker(() => {
                                    IpCamListView.Items.Add(vm_tListViewItem);
                                    if (progressBar.Value < 95)
                                    {
                                        progressBar.Value = progressBar.Value + 1;
                                    }
                                }));
                                vm_nListViewItemCount++;
                            }
                        }
                    }

                    lock (vm_cFirstLocker)
                    {
                        vm_bIsFirstTime = false;
                    }

                    lock (vm_cPerTimeLocker)
                    {
                        if (CSearchPerIpcamTimer.IsRunning)
                        {
                            CSearchPerIpcamTimer.Reset();
                            CSearchPerIpcamTimer.Start();
                        }
                    }

                    EndPoint vm_cNextEnd = new IPEndPoint(IPAddress.Any, 0);
                    Array.Clear(vm_bReceiveBuffer, 0, vm_bReceiveBuffer.Length);
                    vm_cSock.BeginReceiveFrom(vm_bReceiveBuffer, 0, vm_bReceiveBuffer.Length, SocketFlags.None, ref vm_cNextEnd, new AsyncCallback(ReceiveCallback), vm_cSock);
                }
                catch (ObjectDisposedException) {}
                catch (InvalidOperationException) {}
            }
        }

        /// <summary>
        /// BackgroundWorker work handler that clears the previous results and runs a search through
        /// m_S_DownloadIPCanMessage, reporting 50, 60 and 100 percent.
        /// </summary>
        private void m_S_Search(object sender, DoWorkEventArgs e)
        {
            vm_nListViewItemCount = 0;
            GB.vg_cBrowsePacketManager.m_S_Clear();

            m_S_WaitTime(99 - 50 - vm_nSearchWaitTimeSec, vm_nSearchWaitTimeSec);


            CStartFromSearchFinnishTimer.Stop();

            bw.ReportProgress(50);
            Thread.Sleep(25);
            // The time since the last finished search is read after the timer is stopped, as in
            // Search.
            long vm_lSinceLastSearchMs = CStartFromSearchFinnishTimer.ElapsedMilliseconds;
            m_S_WaitSearchIntervalTime(vm_lSinceLastSearchMs, 99 - 50 - vm_nSearchWaitTimeSec);

            bw.ReportProgress(60);
            Thread.Sleep(25);

            m_S_DownloadIPCanMessage();




            bw.ReportProgress(100);
        }
    }
}
