/*
 * Runs the camera search's progress and completion display on the main form, and keeps the form's
 * controls enabled or disabled to match the status manager. m_S_DownloadIPCanMessage broadcasts a
 * browse packet and calls bw.ReportProgress for each camera reply. Each report reaches
 * m_S_ShowLoadBar, which moves the progress bar and takes the next entry at vm_nListViewItemCount,
 * either into IpCamListView or, in wireless-test mode, into the MAC match held in vm_tTestFindMac.
 * When the worker ends, bw_RunWorkerCompleted shows the outcome, updates vm_cStatusManager and
 * then calls m_S_StatusManagerUI_SetEnableByStatus, which reads that status to switch groups of
 * controls. vm_bShowListItem chooses between the list path and the wireless-test path in both
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;
using System.Runtime;
using System.Collections.Generic;

namespace IP_Wizard_III
{
    public partial class CMainForm : XCoolForm.XCoolForm
    {
        /// <summary>
        /// Parameterless void delegate type; it can wrap a call passed to Invoke so the call runs
        /// on the form's thread.
        /// </summary>
        private delegate void threadUI();








        /// <summary>
        /// Handles each progress report from the background worker. It sets the bar and then takes
        /// at most one entry from MC at index vm_nListViewItemCount. An entry with an empty MAC
        /// returns before the loop condition is tested, and every other path leaves the condition
        /// false, so the do-while body runs once per report. Each report from
        /// m_S_DownloadIPCanMessage stands for one camera reply, so rows are added one per report.
        /// </summary>
        void m_S_ShowLoadBar(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside its Minimum to Maximum
            // range, so every reported percentage must fit the bar; the download loop caps its
            // reports at 95.
            progressBar.Value = e.ProgressPercentage;

            // A report of 50 marks the start of a pass: search mode clears the list, and
            // wireless-test mode resets the found flag before the target MAC is looked for again.
            if (e.ProgressPercentage == 50)
            {
                // for Search IpCam function
                //
                if (vm_bShowListItem == true)
                {
                    IpCamListView.Items.Clear();
                }
                else
                {
                    vm_tTestFindMac.vm_bExist = false;
                }
            }


            listViewItemStruct vm_tIpCamListViewItem = new listViewItemStruct();
            System.Windows.Forms.ListViewItem item = null;
            do {
                // The index only advances after an entry is used, so an empty slot is read again
                // on the next report.
                vm_tIpCamListViewItem = MC.m_F_tGetIpCamListViewItem( vm_nListViewItemCount );
                if (vm_tIpCamListViewItem.vm_sMac == "")
                {
                    return; // 如果陣列沒有資料就停止向陣列拿資料
                }

                // for search by wirelessMode
                //
                if (vm_bShowListItem == false)
                {
                    // Wireless-test mode only compares MACs and adds no row. Once a match sets
                    // vm_bExist, it stays true until the next report of 50 resets it, and
                    // bw_RunWorkerCompleted reads it to pick the success or failure message.
                    if (vm_tTestFindMac.vm_sTargetMac == vm_tIpCamListViewItem.vm_sMac)
                    {
                        vm_tTestFindMac.vm_bExist = true;
                        vm_tTestFindMac.vm_sIp = vm_tIpCamListViewItem.vm_sIp;
                    }

                    // Advancing before the return keeps the next report from reading the same
                    // entry again.
                    vm_nListViewItemCount++;
                    return;
                }


                // for search by wizardmode
                //
                item = new System.Windows.Forms.ListViewItem(new string[] { 
                                                            vm_tIpCamListViewItem.vm_sDeviceName, 
                                                            vm_tIpCamListViewItem.vm_sIp, 
                                                            vm_tIpCamListViewItem.vm_sPort, 
                                                            vm_tIpCamListViewItem.vm_sMac, 
                                                            vm_tIpCamListViewItem.vm_sFirmwareVersion
                                                            });
                // The five subitems (name, IP, port, MAC, firmware) are in the same order as the
                // five columns built by m_S_InitColumnHeaderSearchMode.
                item.Font = vg_tFontIpCamListViewItem;
                IpCamListView.Items.Add(item);

                vm_nListViewItemCount++;
            } while (vm_tIpCamListViewItem.vm_sMac == "");
        }












        /// <summary>
        /// Runs when the worker finishes. The outcomes are exclusive: cancellation, an error, or
        /// normal completion, which then splits on vm_bShowListItem into the wireless-test result
        /// and the search-list result. Each message box is shown through Invoke with the form
        /// disabled while the box is open and re-enabled after it closes.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.Enabled = false;
                    MessageBox.Show("Cancelled");
                    this.Enabled = true;
                }));
            }
            else if (e.Error != null)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.Enabled = false;
                    // e.Error holds the exception that ended the worker's DoWork handler; only its
                    // Message text is shown.
                    MessageBox.Show("Error: " + e.Error.Message);
                    this.Enabled = true;
                }));
            }
            else
            {
                if (vm_bShowListItem == false) // for wirelessMode
                {
                    // The page is switched first because m_S_StatusManagerUI_SetEnableByStatus
                    // reads the status manager's current page to decide which controls stay
                    // enabled. Reversing the two calls would apply the previous page's rules.
                    vm_cStatusManager.m_S_SetPageWireless3();
                    m_S_StatusManagerUI_SetEnableByStatus();

                    progressBar.Visible = false;

                    if (vm_tTestFindMac.vm_bExist == true)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.Enabled = false;
                            // The success text is the localized prefix followed directly by the IP
                            // recorded for the matching MAC in m_S_ShowLoadBar.
                            string msg = vm_cText.m_F_s_GetText("messagebox_WIRELESS3_Test_Successful").vm_sText + vm_tTestFindMac.vm_sIp;
                            MessageBox.Show(msg, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Enabled = true;
                        }));

                        // This flag is set only on success, and this handler does not clear it, so
                        // a later failed test leaves an earlier true value in place.
                        vm_bWirelessTestOK = true;
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.Enabled = false;
                            MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_WIRELESS3_Test_Fail").vm_sText, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Enabled = true;
                        }));
                    }

                    return;
                }


                // for wizardMode (將BackgroundWorker計算的結果，輸出至 IpCamListView)
                //
                label_ipCamCounter.Text = GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum().ToString();
                xtl.ThemeForm.StatusBar.BarItems[1].BarItemText = "Total number of IP Cam:" + GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum().ToString(); // 輸出至 Status Bar
                // Invalidate makes the themed form repaint, so the new status bar text appears.
                xtl.ThemeForm.Invalidate();
                progressBar.Visible = false; // Hide
                IpCamListView.ListViewItemSorter = new ListViewColumnSorter(); // 創一個 listView 比較器物件
                // Sorting happens before the first row is selected below, so the selection lands
                // on the first row in sorted order.
                m_S_SortListView(this.IpCamListView, 0, true); // SORT
                // Tells the packet manager that receiving is done once the list has been built
                // from its data.
                GB.vg_cBrowsePacketManager.m_S_ReceiveBrowsePacketFinnish();



                // Sets the finder back to list-all, which makes the status refresh disable the
                // finder's go-back button on the index page.
                vm_cStatusManager.m_S_Set_FinderMode(FinderMode.ListAll);
                



                if (IpCamListView.Items.Count > 0)
                {
                    // The row must be selected before GetIpCamListViewSelectedMac reads the
                    // selection. The MAC is then mapped to the packet manager's index, so the
                    // status manager's selected item matches the highlighted row.
                    IpCamListView.Items[0].Selected = true;
                    string sMac = GetIpCamListViewSelectedMac();
                    int nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(sMac);
                    vm_cStatusManager.m_S_SearchModeSelectItem(nIndex);
                    m_S_StatusManagerUI_SetEnableByStatus();

                    textBox_Finder_FindText.Focus();
                } 
                else
                {
                    // With no rows, the status is marked as having no selection before the UI
                    // refresh, so the refresh treats no camera as selected.
                    vm_cStatusManager.m_S_SearchModeNotSelectItem();

                    m_S_StatusManagerUI_SetEnableByStatus();

                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.Enabled = false;
                        MB.m_S_Information(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_No_camera_found").vm_sText);
                        this.Enabled = true;
                    }));
                }



                // Reset followed by Start restarts this timer at the moment the search finished;
                // it runs whether or not any camera was found.
                CStartFromSearchFinnishTimer.Reset();
                CStartFromSearchFinnishTimer.Start();
            }
        }









        // 2011/2/9 ~ 2011/2/12 程式重構 - 開始
        //
        void m_S_InitColumnHeaderBatchMode()
        {
            // Tag names the active layout; each of the three column-init methods sets its own
            // value before rebuilding.
            IpCamListView.Tag = "BatchMode";

            // Clear removes both items and columns, so the columns below are built from scratch
            // and rows from the previous layout are dropped.
            IpCamListView.Clear();
            // Owner drawing and check boxes are turned on only in this batch layout; the search
            // and wireless layouts turn both off again.
            IpCamListView.OwnerDraw = true;
            IpCamListView.CheckBoxes = true;
            // The first column has no header text and is 20 pixels wide to make room for each
            // row's check box. This shifts every other column one place to the right compared with
            // the search layout.
            IpCamListView.Columns.Add("CheckBox", "");
            IpCamListView.Columns.Add("Device_Title", vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_sText);
            IpCamListView.Columns.Add("IP_Address", vm_cText.m_F_s_GetText("ColumnHeader_index1").vm_sText);
            IpCamListView.Columns.Add("Port", vm_cText.m_F_s_GetText("ColumnHeader_index2").vm_sText);
            IpCamListView.Columns.Add("Mac", vm_cText.m_F_s_GetText("ColumnHeader_index3").vm_sText);
            IpCamListView.Columns.Add("FirmwareVersion", vm_cText.m_F_s_GetText("ColumnHeader_index4").vm_sText);
            IpCamListView.Columns.Add("Status", vm_cText.m_F_s_GetText("ColumnHeader_index5").vm_sText);

            // Columns[key] returns null for an unknown key, so a column key renamed in Add must be
            // renamed here as well, or setting Width throws.
            IpCamListView.Columns["CheckBox"].Width = 20;
            IpCamListView.Columns["Device_Title"].Width       = 200;
            IpCamListView.Columns["IP_Address"].Width         = 150;
            IpCamListView.Columns["Port"].Width               = 60;
            IpCamListView.Columns["Mac"].Width                = 170;
            IpCamListView.Columns["FirmwareVersion"].Width    = 120;
            IpCamListView.Columns["Status"].Width             = 350;
        }



        void m_S_InitColumnHeaderSearchMode()
        {
            // Search layout: these five columns match the five strings m_S_ShowLoadBar puts in
            // each row, in the same order.
            IpCamListView.Tag = "SearchMode";

            IpCamListView.Clear();
            IpCamListView.OwnerDraw = false;
            IpCamListView.CheckBoxes = false;
            IpCamListView.Columns.Add("Device_Title", vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_sText);
            IpCamListView.Columns.Add("IP_Address", vm_cText.m_F_s_GetText("ColumnHeader_index1").vm_sText);
            IpCamListView.Columns.Add("Port", vm_cText.m_F_s_GetText("ColumnHeader_index2").vm_sText);
            IpCamListView.Columns.Add("Mac", vm_cText.m_F_s_GetText("ColumnHeader_index3").vm_sText);
            IpCamListView.Columns.Add("FirmwareVersion", vm_cText.m_F_s_GetText("ColumnHeader_index4").vm_sText);

            IpCamListView.Columns["Device_Title"].Width = 270;
            IpCamListView.Columns["IP_Address"].Width = 170;
            IpCamListView.Columns["Port"].Width = 70;
            IpCamListView.Columns["Mac"].Width = 190;
            IpCamListView.Columns["FirmwareVersion"].Width = 140;
        }



        void m_S_InitColumnHeaderWirelessMode()
        {
            IpCamListView.Tag = "WirelessMode";

            IpCamListView.Clear();
            IpCamListView.OwnerDraw = false;
            IpCamListView.CheckBoxes = false;
            // Removing the sorter keeps wireless rows in insertion order. It also stops the
            // comparer installed after a search from being applied to these different columns.
            IpCamListView.ListViewItemSorter = null;
            IpCamListView.Columns.Add("BSSID", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_BSSID").vm_sText);
            IpCamListView.Columns.Add("SSID", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_SSID").vm_sText);
            IpCamListView.Columns.Add("MODE", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_MODE").vm_sText);
            IpCamListView.Columns.Add("CHANNEL", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_CHANNEL").vm_sText);
            IpCamListView.Columns.Add("ENCRYPTION", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_ENCRYPTION").vm_sText);
            IpCamListView.Columns.Add("SIGNAL", vm_cText.m_F_s_GetText("ColumnHeader_WirelessMode_SIGNAL").vm_sText);

            IpCamListView.Columns["BSSID"].Width = 180;
            IpCamListView.Columns["SSID"].Width = 230;
            IpCamListView.Columns["MODE"].Width = 150;
            IpCamListView.Columns["CHANNEL"].Width = 90;
            IpCamListView.Columns["ENCRYPTION"].Width = 110;
            IpCamListView.Columns["SIGNAL"].Width = 80;
        }



        // 2011/2/9 ~ 2011/2/12 程式重構 - 結束




        // ---App_Function---
        #region
        public void m_S_WaitTime(int vm_nBarValue, int vm_nSec)
        {
            if (vm_nSec == 0)
            {
                return; // 0秒不用等
            }

            // Blocks the calling thread for vm_nSec seconds with one Sleep(1000) per step, setting
            // the bar to vm_nBarValue + i through Invoke before each sleep. Example: vm_nBarValue
            // 10 and vm_nSec 3 set 10, 11 and 12 over about three seconds. Because the thread
            // sleeps, this belongs off the UI thread, and vm_nBarValue + vm_nSec - 1 must stay
            // within the bar's range.
            MethodInvoker UpdateProgressBar = null;
            for (int i = 0; i < vm_nSec; i++)
            {
                UpdateProgressBar = delegate()
                {
                    this.progressBar.Value = vm_nBarValue + i;
                };

                // Invoke waits until the delegate has run on the form's thread, so the delegate
                // reads i before the loop increments it. A new delegate is built on each pass, but
                // every one captures the same loop variable.
                this.Invoke(UpdateProgressBar);
                Thread.Sleep(1000);
            }
        }


        /// <summary>
        /// Pads a search so it lasts at least twice the packet manager's timeout, treating both
        /// values as milliseconds and waiting in whole seconds. Example: timeout 3000 and interval
        /// 2500 give diff 3500, and 3500 / 1000 = 3 one-second steps set base, base+1 and base+2;
        /// the leftover 500 ms is not waited. An interval of 0, or one at or above twice the
        /// timeout, returns at once.
        /// </summary>
        public void m_S_WaitSearchIntervalTime(long vm_nIntervalTime, int vm_nBarValue)
        {
            long t, diff;
            t = Convert.ToInt64(GB.vg_cBrowsePacketManager.m_F_n_GetTimeout());
            if (vm_nIntervalTime < 2 * t && vm_nIntervalTime != 0)
            {
                diff = 2 * t - vm_nIntervalTime;

                MethodInvoker UpdateProgressBar = null;
                for (long i = 0; i < diff / 1000; i++)
                {
                    UpdateProgressBar = delegate()
                    {
                        // The long counter is cast to int only for the bar; as in m_S_WaitTime,
                        // Invoke runs the delegate before i changes.
                        this.progressBar.Value = vm_nBarValue + (int)i;
                    };

                    this.Invoke(UpdateProgressBar);
                    Thread.Sleep(1000);
                }
            }
        }


        /// <summary>
        /// Tracks one wireless test: the MAC being looked for, whether a search reply carried it,
        /// and the IP taken from that reply.
        /// </summary>
        private struct TESTFindMac
        {
            public string vm_sTargetMac;
            public bool vm_bExist;
            public string vm_sIp;
        }

        #endregion



        // ===Thread Fx===

        #region
        public struct UdpState
        {
            /// <summary>
            /// Pairs a UdpClient with an IPEndPoint, so the two travel as one value.
            /// </summary>
            public UdpClient u;
            public IPEndPoint e;
        }




        // 透過 thread 去做，是因為會持續去收 browse packet，並且要等時間到才會停止。
        // 此方法， thread 與主 GUI 程式 無 dependency。
        //
        public void m_S_DownloadIPCanMessage()
        {
            // Caps the receive loop at three times the manager's maximum camera count. Every
            // received result, not only camera replies, uses up one try. Example: a maximum of 100
            // allows at most 300 receives.
            int nMaxIpCamNum = 3 * GB.vg_cBrowsePacketManager.m_F_n_GetIpcamMaxCount();
            // Progress starts at 60 and rises by one per camera reply. The first reply reports 61,
            // the 35th reaches 95, and it stays at 95 for any later replies.
            int nPercent = 60;
            Stopwatch sw = new Stopwatch();

            sw.Reset();
            // The stopwatch starts before the broadcast is built and sent, so the 60-second limit
            // includes send time.
            sw.Start();
            BrowsePacket vm_tBrowsePacket = GB.vg_cBrowsePacketManager.m_F_t_CreateBroadcastPacket();
            Socket vm_cSocket = GB.vg_cBrowsePacketManager.m_F_c_SendBroadcastPacket(vm_tBrowsePacket, GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard());
            // With a null socket the method returns before any receive or progress report, so no
            // rows are added from this call.
            if (vm_cSocket == null)
            {
                return;
            }

            for (int i = 0; i < nMaxIpCamNum; i++)
            {
                string vm_result = GB.vg_cBrowsePacketManager.m_F_s_ReceiveIpCamMessage(vm_cSocket);
                // The time limit is checked only after a receive returns, so a receive that blocks
                // can carry the loop past 60 seconds; a "finish" result ends the loop at once.
                if (vm_result == "finish" || sw.ElapsedMilliseconds > 60000)
                {
                    break;
                }
                if (vm_result == "GetIpCam")
                {
                    if (nPercent < 95) { nPercent++; } else { nPercent = 95; }
                    // Each report raises the worker's progress event, handled by m_S_ShowLoadBar,
                    // which adds at most one row per report. ReportProgress throws
                    // InvalidOperationException unless the worker's WorkerReportsProgress is true.
                    bw.ReportProgress(nPercent);

                    Thread.Sleep(25);
                }
            }
            // Reached by every exit that had a socket, whether the loop ended by finish, by time
            // or by the try limit.
            vm_cSocket.Close();
        }
        #endregion



        // ---Status Fx---

        #region
        private void m_S_StatusManagerUI_SetEnableByStatus() {

            // Rebuilds the control groups on every call and combines them into one list: the
            // password box, the list view, the picture buttons, the finder and title groups, and
            // the page group unless the status manager forbids page changes. The whole list is
            // enabled first, and each page case only disables what it must, so the reset has to
            // come before the switch.
            List<Control> vm_cPageGroup = new List<Control>();
            m_F_c_CreatePageGroup(ref vm_cPageGroup);

            List<Control> vm_cTitleGroup = new List<Control>();
            m_F_c_CreateTitleGroup(ref vm_cTitleGroup);

            List<Control> vm_cFinderGroup = new List<Control>();
            m_F_c_CreateFinderGroup(ref vm_cFinderGroup);

            List<Control> PictureButtonGroup = new List<Control>();
            m_F_c_CreatePictureButtonGroup(ref PictureButtonGroup);

            List<Control> StatusManagerControl = new List<Control>();
            StatusManagerControl.Add(textBox_Password);
            StatusManagerControl.Add(IpCamListView);

            StatusManagerData vm_tStatus = vm_cStatusManager.m_F_t_GetStatus();

            m_S_AddListControlGroup(ref StatusManagerControl, ref PictureButtonGroup);
            m_S_AddListControlGroup(ref StatusManagerControl, ref vm_cFinderGroup);
            m_S_AddListControlGroup(ref StatusManagerControl, ref vm_cTitleGroup);

            // When the flag is set, the page group is left out. Neither the loading disable nor
            // the enable-all reset then touches the page controls, and they keep their current
            // state.
            if (vm_cStatusManager.m_F_b_Get_PageEnableDoNotChange() == false)
            {
                m_S_AddListControlGroup(ref StatusManagerControl, ref vm_cPageGroup);
            }

            // Check Loading
            //
            if (vm_tStatus.vm_bLoading == true)
            {
                // While loading, every collected control is disabled and no page rule runs.
                m_S_GroupDisable(ref StatusManagerControl);
                return;
            }

            // Reset all control status(Enable).
            //
            m_S_GroupEnable(ref StatusManagerControl);

            switch (vm_tStatus.vm_tPage)
            {
                // -------------------PageGroup-------------------
                case Page.Index:
                    m_S_GroupEnable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    if (vm_tStatus.vm_bSearchIpCamNotFound == true)
                    {
                        // No camera found: the finder is disabled and only Search and Exit stay
                        // usable among the picture buttons. The return skips the selection rules
                        // below.
                        m_S_GroupDisable(ref vm_cFinderGroup);

                        IpCamListView.Enabled = true;
                        textBox_Password.Enabled = true;

                        button_Search.Enabled = true;
                        button_View.Enabled = false;
                        button_LAN.Enabled = false;
                        button_Wireless.Enabled = false;
                        button_Batch.Enabled = false;
                        button_Exit.Enabled = true;

                        return;
                    }

                    if (vm_tStatus.vm_tFinderMode == FinderMode.ListAll)
                    {
                        // Go-back is disabled while the finder lists all cameras and enabled for
                        // any other finder mode.
                        button_Finder_GoBack.Enabled = false;
                    }
                    else
                    {
                        button_Finder_GoBack.Enabled = true;
                    }

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;

                    button_Search.Enabled = true;
                    button_Batch.Enabled = true;
                    button_Exit.Enabled = true;

                    if (vm_tStatus.vm_bListViewItemSelected == true)
                    {
                        // ONVIF results disable View, Wireless and LAN. Basic results enable View
                        // and set LAN and Wireless from the selected camera's wireless support and
                        // connection. Any other search type leaves these three buttons enabled
                        // from the reset above.
                        if (vm_tStatus.vm_tSearchType == SearchType.Onvif)
                        {
                            button_View.Enabled = false;
                            button_Wireless.Enabled = false;
                            button_LAN.Enabled = false;
                        }
                        else if (vm_tStatus.vm_tSearchType == SearchType.Basic)
                        {
                            button_View.Enabled = true;
                            if (vm_tStatus.vm_bListViewSelectedWirelessEnable == true)
                            {
                                button_Wireless.Enabled = true;
                                // A wireless-capable camera on Ethernet gets both buttons, and one
                                // already on wireless gets only Wireless; any other connection
                                // value ends the program through the crash handler.
                                switch (vm_tStatus.vm_tListViewSelectedConnectStatus)
                                {
                                    case ListViewSelectedConnectStatus.Ethernet:
                                        button_LAN.Enabled = true;
                                        break;
                                    case ListViewSelectedConnectStatus.Wireless:
                                        button_LAN.Enabled = false;
                                        break;
                                    default:
                                        MB.m_S_CrashErrorAndExit("vm_tStatus.vm_tListViewSelectedConnectStatus", "20160418160305");
                                        break;
                                }
                            }
                            else
                            {
                                // A camera without wireless support gets LAN only.
                                button_LAN.Enabled = true;
                                button_Wireless.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        button_View.Enabled = false;
                        button_LAN.Enabled = false;
                        button_Wireless.Enabled = false;

                        m_S_NoSelectedListItem();
                    }

                    break;
                case Page.LAN1:
                    // Every page other than the index disables the title and picture-button
                    // groups. The pages differ only in the finder state and whether the list view
                    // stays enabled, and the password box stays enabled on all of them.
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_GroupDisable(ref vm_cFinderGroup);

                    IpCamListView.Enabled = false;
                    textBox_Password.Enabled = true;
                    break;
                case Page.LAN2_User:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_GroupDisable(ref vm_cFinderGroup);

                    IpCamListView.Enabled = false;
                    textBox_Password.Enabled = true;
                    break;
                case Page.WIRELESS1:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_GroupDisable(ref vm_cFinderGroup);

                    // WIRELESS1 is the only LAN or wireless page that keeps the list view enabled.
                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                case Page.WIRELESS2:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_GroupDisable(ref vm_cFinderGroup);

                    IpCamListView.Enabled = false;
                    textBox_Password.Enabled = true;
                    break;
                case Page.WIRELESS3_Test:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_GroupDisable(ref vm_cFinderGroup);

                    IpCamListView.Enabled = false;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    // The batch pages switch the finder through m_S_DisableFinderGroup and
                    // m_S_EnableFinderGroup rather than through the group list built here.
                    m_S_DisableFinderGroup();

                    IpCamListView.Enabled = false;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH_Firmware:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_EnableFinderGroup();

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH_Backup:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_EnableFinderGroup();

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH_Restore:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_EnableFinderGroup();

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH_Factory:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_EnableFinderGroup();

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                case Page.BATCH_Done:
                    m_S_GroupDisable(ref vm_cTitleGroup);
                    // -------------------TitleGroup-------------------
                    //
                    m_S_GroupDisable(ref PictureButtonGroup);
                    m_S_DisableFinderGroup();

                    IpCamListView.Enabled = true;
                    textBox_Password.Enabled = true;
                    break;
                default:
                    // An unknown page value ends the program through the crash handler.
                    MB.m_S_CrashErrorAndExit("vm_tStatus.vm_tPage default", "20160418152855");
                    break;
            }
        }


        /// <summary>
        /// Collects the controls of the info, LAN and wireless pages plus the test and finish
        /// buttons. These are the controls left out when page enablement must not change.
        /// </summary>
        private void m_F_c_CreatePageGroup(ref List<Control> vm_cPageGroup) {

            // page: info
            //
            vm_cPageGroup.Add(textBox_Model_Name);
            vm_cPageGroup.Add(textBox_Network);
            vm_cPageGroup.Add(textBox_DHCP);
            vm_cPageGroup.Add(textBox_Wifi);
            vm_cPageGroup.Add(textBox_Connection);
            vm_cPageGroup.Add(textBox_Device_ID_for_DIPS);

            
            // page: LAN 1
            //
            vm_cPageGroup.Add(radioButton_Static_IP);
            vm_cPageGroup.Add(radioButton_DHCP_IP);

            vm_cPageGroup.Add(ipAddressControl_IP_Address);
            vm_cPageGroup.Add(ipAddressControl_Subnet_Mask);
            vm_cPageGroup.Add(ipAddressControl_Gateway);
            vm_cPageGroup.Add(ipAddressControl_DNS1);
            vm_cPageGroup.Add(ipAddressControl_DNS2);
            vm_cPageGroup.Add(button_LAN1back);
            vm_cPageGroup.Add(button_LAN1next);

            // page: LAN 2
            //
            vm_cPageGroup.Add(checkBox_Change_Password);
            vm_cPageGroup.Add(textBox_New_Password__LAN);
            vm_cPageGroup.Add(textBox_Confirm_Password__LAN);
            vm_cPageGroup.Add(button_LAN2back);
            vm_cPageGroup.Add(button_LAN2submit);

            
            // page: WIRELESS 1
            //
            vm_cPageGroup.Add(textBox_SSID);
            vm_cPageGroup.Add(textBox_BSSID);
            vm_cPageGroup.Add(comboBox_Type);
            vm_cPageGroup.Add(comboBox_Channel);
            vm_cPageGroup.Add(comboBox_Security_Mode);
            vm_cPageGroup.Add(comboBox_Authentication_OR_WPA_Mode);
            vm_cPageGroup.Add(comboBox_Key);
            vm_cPageGroup.Add(textBox_Key);
            vm_cPageGroup.Add(button_WIRELESS1Back);
            vm_cPageGroup.Add(button_WIRELESS1Next);

            
            // page: WIRELESS 2
            //
            vm_cPageGroup.Add(radioButton_Static_IP__WIRELESS2);
            vm_cPageGroup.Add(radioButton_DHCP_IP__WIRELESS2);
            vm_cPageGroup.Add(ipAddressControl_IP_Address__WIRELESS2);
            vm_cPageGroup.Add(ipAddressControl_Subnet_Mask__WIRELESS2);
            vm_cPageGroup.Add(ipAddressControl_Gateway__WIRELESS2);
            vm_cPageGroup.Add(radioButton_Wired_only__WIRELESS2);
            vm_cPageGroup.Add(radioButton_Auto_WIRELESS2);
            vm_cPageGroup.Add(button_WIRELESS2Back);
            vm_cPageGroup.Add(button_WIRELESS2Submit);

            vm_cPageGroup.Add(button_TEST);
            vm_cPageGroup.Add(button_Finish);

            return;
        }


        private void m_F_c_CreateTitleGroup(ref List<Control> vm_cTitleGroup)
        {
            // The title group holds only the interface combo box.
            vm_cTitleGroup.Add(comboBox_interface);
        }


        private void m_F_c_CreateFinderGroup(ref List<Control> vm_cFinderGroup)
        {
            vm_cFinderGroup.Add(button_Finder_GoBack);
            vm_cFinderGroup.Add(textBox_Finder_FindText);
            vm_cFinderGroup.Add(pictureBox_Finder_FindSubmit);
            vm_cFinderGroup.Add(comboBox_Finder_FindCondition);
        }


        private void m_F_c_CreatePictureButtonGroup(ref List<Control> PictureButtonGroup)
        {
            PictureButtonGroup.Add(button_Search);
            PictureButtonGroup.Add(button_View);
            PictureButtonGroup.Add(button_LAN);
            PictureButtonGroup.Add(button_Wireless);
            PictureButtonGroup.Add(button_Batch);
            PictureButtonGroup.Add(button_Exit);
        }


        /// <summary>
        /// Sets Enabled on each control in list order; the lists are only read here, never
        /// replaced.
        /// </summary>
        private void m_S_GroupEnable(ref List<Control> Group)
        {
            for (int i = 0; i < Group.Count; i++)
            {
                Group[i].Enabled = true;
            }
        }

        private void m_S_GroupDisable(ref List<Control> Group)
        {
            for (int i = 0; i < Group.Count; i++)
            {
                Group[i].Enabled = false;
            }
        }

        /// <summary>
        /// Appends every control of vm_cGroup to vm_cAddToThisList with no duplicate check, so a
        /// control added twice is simply enabled or disabled twice.
        /// </summary>
        private void m_S_AddListControlGroup(ref List<Control> vm_cAddToThisList, ref List<Control> vm_cGroup)
        {
            for (int i = 0; i < vm_cGroup.Count; i++)
            {
                vm_cAddToThisList.Add(vm_cGroup[i]);
            }
        }
        #endregion








        /// <summary>
        /// Bundles login details, the selected camera's MAC, IP, protocol and port, a video profile
        /// and a result string into one value.
        /// </summary>
        struct pictureBox_View_Data
        {
            public string vm_sUserName;
            public string vm_sPassWord;
            public string vm_nSelectItemMac;
            public string vm_sSelectItemIp;
            public string vm_sProtocol;
            public int vm_nPort;
            public VideoProfileData vm_tVideoProfileData;
            public string vm_sRet;
        }



        /// <summary>
        /// Carries credentials, the selected MAC and a result string together as one value.
        /// </summary>
        struct BackgroundWorker_WireLessData
        {
            public string vm_sUserName;
            public string vm_sPassWord;
            public string vm_nSelectItemMac;
            public string vm_sRet;
        }


        /// <summary>
        /// Holds one camera's MAC, IP, port and protocol as one value.
        /// </summary>
        struct WirelessPageData
        {
            public string vm_sMac;
            public string vm_sIp;
            public int vm_nPort;
            public string vm_sProtocol;
        }


        /// <summary>
        /// Holds two sockets as one value: BaseSocket and onvifSocket.
        /// </summary>
        private struct SearchingSocket
        {
            public Socket BaseSocket;
            public Socket onvifSocket;
        }



        /// <summary>
        /// Groups five string settings of one network interface: the select mode, the boot
        /// protocol, and the manual IP address, subnet mask and default router.
        /// </summary>
        public struct WirelessInterface
        {
            public string vm_sNetwork_InterfaceSelectMode;
            public string vm_sNetwork_Interface_I1_Link_BootProto;
            public string vm_sNetwork_Interface_I1_Manual_IPAddress;
            public string vm_sNetwork_Interface_I1_Manual_SubnetMask;
            public string vm_sNetwork_Interface_I1_Manual_DefaultRouter;
        }
    }


}
