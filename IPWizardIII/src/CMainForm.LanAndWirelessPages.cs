/*
 * Submits LAN settings and runs the two wireless setup pages for the device picked in
 * IpCamListView. The LAN submit validates the form, resolves a connection for the device's MAC,
 * can send a password change, and then sends a config.cgi update. The wireless flow first copies
 * the user name, password and MAC into vm_tBackgroundWorker_WireLessData and starts
 * backgroundWorker_WireLess. m_S_WirelessLoadPage1 reads that data back, fetches AP and wireless
 * parameters, reports progress, and leaves a result string plus the resolved address, port and
 * protocol in vm_tWirelessPage. The page 1 Next button reuses those stored connection values to
 * query the interface group, parse its key=value lines and load page 2.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using IP_Wizard_III.Tool;
using XCoolForm;


namespace IP_Wizard_III
{
partial class CMainForm
{
    /// <summary>
    /// Runs its steps in a fixed order: password match, static address validation, connection
    /// setup, optional password change, IP change, then the wait. Each failure shows a message and
    /// returns before any later request is sent.
    /// </summary>
    private void button_LAN2submit_Click(object sender, System.EventArgs e)
    {
        // Runs before any check, so axPLCamV is stopped even when the submission is rejected.
        axPLCamV.Stop();
        
        #region 如果vm_bChangePassword = true 表示 有勾選「Change Password」CheckBox

        bool vm_bChangePassword = checkBox_Change_Password.Checked;

        // The two new-password boxes are compared only when the checkbox is ticked, and a mismatch
        // aborts before any HTTP request is made.
        if (vm_bChangePassword
            && textBox_New_Password__LAN.Text != textBox_Confirm_Password__LAN.Text)
        {
            // The form is disabled while the modal box is open and enabled again after it closes,
            // all on the UI thread through Invoke.
            this.Invoke(
            (MethodInvoker)delegate {
                this.Enabled = false;
                MessageBox.Show(
                    vm_cText.m_F_s_GetText("messagebox_Password_and_Confirm_Password_is_inconsistency").vm_sText,
                    vm_cText.m_F_s_GetText("messagebox_Error").vm_sText,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
            });

            return;
        }

		#endregion
		
		
        // Only static mode is validated, so DHCP submissions skip every address check. The DNS
        // fields pass true as the second argument, unlike the IP address and gateway fields.
        if (radioButton_Static_IP.Checked
            && (  !ValidChecker.m_F_bIsValidIp(ipAddressControl_IP_Address.Text, false)
                ||!ValidChecker.m_F_bIsValidIp(ipAddressControl_Gateway.Text, false)
                ||!ValidChecker.m_F_bIsValidIp(ipAddressControl_DNS1.Text, true)
                ||!ValidChecker.m_F_bIsValidIp(ipAddressControl_DNS2.Text, true)
                ||!ValidChecker.m_F_bIsValidSubnetMask(ipAddressControl_Subnet_Mask.Text)))
        {
            this.Invoke((MethodInvoker)delegate{
                this.Enabled = false;
                MB.m_S_Error(
                    vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText,
                    vm_cText.m_F_s_GetText("messagebox_The_data_is_invalid").vm_sText);
                this.Enabled = true;
            });

            return;
        }
        
        
        
        string vm_sIp_Address  = ipAddressControl_IP_Address.Text;
        string vm_sSubnet_Mask = ipAddressControl_Subnet_Mask.Text;
        string vm_sGateway     = ipAddressControl_Gateway.Text;
        string vm_sDNS1        = ipAddressControl_DNS1.Text;
        string vm_sDNS2        = ipAddressControl_DNS2.Text;
        
        if (vm_sDNS1 == "..."
            || vm_sDNS1 == "0.0.0.0"
            || vm_sDNS1 == "255.255.255.255")
        {
            vm_sDNS1 = "";
        }

        if (vm_sDNS2 == "..."
            || vm_sDNS2 == "0.0.0.0"
            || vm_sDNS2 == "255.255.255.255")
        {
            vm_sDNS2 = "";
        }



        string vm_sUser = textBox_UserName.Text;
        string vm_sPw   = textBox_Password.Text;
        // The MAC is read from column index 3 of the first selected row. That column is used as
        // the key to find the device's connection data.
        string vm_sSelectedItemMac = IpCamListView.SelectedItems[0].SubItems[3].Text;



        var tHttpConnectData = m_F_t_HttpConnectPrepare_InterfaceUpdate(
            m_sMac: vm_sSelectedItemMac,
            m_user: vm_sUser,
            m_password: vm_sPw);

        // Only these two status strings stop the submission. Any other status falls through and
        // the requests are sent.
        switch (tHttpConnectData.status)
        {
            case "Connect fail":
            {
                this.Invoke((MethodInvoker)delegate{
                    this.Enabled = false;
                    MessageBox.Show(
                        vm_cText.m_F_s_GetText("messagebox_Connect_fail").vm_sText,
                        vm_cText.m_F_s_GetText("messagebox_Timeout").vm_sText,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    this.Enabled = true;
                });
            
                return;
            }
        
            case "Password is incorrect":
            {
                this.Invoke((MethodInvoker)delegate{
                    this.Enabled = false;
                    MessageBox.Show(
                        vm_cText.m_F_s_GetText("messagebox_Password_is_incorrect").vm_sText,
                        vm_cText.m_F_s_GetText("messagebox_Unauthorized").vm_sText,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    this.Enabled = true;
                });

                // Highlights the password text box in addition to showing the message box.
                m_S_SetPasswordTextBoxColorError();
            
                return;
            }
        }
        


        // "dhcp" or "none" becomes the BootProto value in the config command, and static addresses
        // are appended only in the "none" case.
        string vm_sLink_BootProto = "";
        if (radioButton_DHCP_IP.Checked)
        {
            vm_sLink_BootProto = "dhcp";
        }
        else
        {
            vm_sLink_BootProto = "none";
        }



        string vm_ssProtocol = tHttpConnectData.vm_sProtocol;
        int vm_nPort         = tHttpConnectData.vm_nPort;
        string vm_sIp        = tHttpConnectData.vm_sIp;
        string vm_scmd;



        #region change password

        if (vm_bChangePassword)
        {
            #region prepare string
        
            string vm_sTemp_new_password = textBox_New_Password__LAN.Text;

            vm_scmd = "";
            // The user parameter is fixed to "admin" and the group to "administrator". Only the
            // new password is URL-encoded.
            vm_scmd += "usrgrp.cgi?action=update";
            vm_scmd += "&" + "user" + "=" + "admin"; //0821 因為使用administrator登入 所以username參數可以為administrator名稱
            vm_scmd += "&" + "pwd" +  "=" + Httper.m_F_s_UrlStrEncoder(vm_sTemp_new_password);
            vm_scmd += "&" + "grp" +  "=" + "administrator";
            #endregion
            
            
            #region send http request - change password

            // Uses a 7000 ms timeout with m_bSkipResponse true, and the return value is ignored,
            // so a failed password change does not stop the IP change that follows.
            m_F_t_CgiCommand_InterfaceUpdate(
                m_ssProtocol: vm_ssProtocol,
                m_sIp: vm_sIp,
                m_nPort: vm_nPort,
                m_scmd: vm_scmd,
                m_sUser: vm_sUser,
                m_sPw: vm_sPw,
                m_nTimeout: 7000,
                m_bSkipResponse: true);
            
            // The following config request must log in with the new password, because the device's
            // password was just changed. The 200 ms pause spaces the two requests apart.
            vm_sPw = textBox_New_Password__LAN.Text;
            Thread.Sleep(200);
            #endregion
        }
        
        #endregion



        #region change ip

        vm_scmd = "";
        vm_scmd += "config.cgi?action=update";
        vm_scmd += "&" + "Network.Interface.I0.Link.BootProto" + "=" + vm_sLink_BootProto;
        
        if (radioButton_Static_IP.Checked)
        {
            vm_scmd += "&" + "Network.Interface.I0.Manual.IPAddress"     + "=" + vm_sIp_Address;
            vm_scmd += "&" + "Network.Interface.I0.Manual.SubnetMask"    + "=" + vm_sSubnet_Mask;
            vm_scmd += "&" + "Network.Interface.I0.Manual.DefaultRouter" + "=" + vm_sGateway;
            vm_scmd += "&" + "Network.Resolver.NameServer1"              + "=" + vm_sDNS1;
            vm_scmd += "&" + "Network.Resolver.NameServer2"              + "=" + vm_sDNS2;
        }

        
        // The response is not skipped, but the returned value is never inspected, so the wait runs
        // whether or not the update succeeded.
        int     vm_nSendHttpGetTimeout = 2000;
        bool    vm_bSkipResponse = false;
        
        m_F_t_CgiCommand_InterfaceUpdate(
            m_ssProtocol: vm_ssProtocol,
            m_sIp: vm_sIp,
            m_nPort: vm_nPort,
            m_scmd: vm_scmd,
            m_sUser: vm_sUser,
            m_sPw: vm_sPw,
            m_nTimeout: vm_nSendHttpGetTimeout,
            m_bSkipResponse: vm_bSkipResponse);

        #endregion
        
        
        
        #region 視窗波浪線
        string vm_sWaitingTitleText = "submit Lan page 2";
        // Passes 15000 and the title text to m_S_Waiting as the last step of the submission.
        m_S_Waiting(15000, vm_sWaitingTitleText);
        #endregion
    }



	#region CheckBox_Change_Password_CheckedChanged
    /// <summary>
    /// Delegates to m_S_ChangeLan2PasswordVisibleStatus, which shows or hides the password change
    /// fields.
    /// </summary>
    private void checkBox_Change_Password_CheckedChanged(object sender, System.EventArgs e)
    {
        m_S_ChangeLan2PasswordVisibleStatus();
    }
    #endregion



    #region radioButton_Static_IP_CheckedChanged/radioButton_DHCP_IP_CheckedChanged
    /// <summary>
    /// Both radio handlers do the same work: they refresh which address controls are enabled and
    /// reset the LAN text box colors.
    /// </summary>
    private void radioButton_Static_IP_CheckedChanged(object sender, System.EventArgs e)
    {
        m_S_ChangeLan1StaticIpSettingEnableStatus();
        m_S_SetLAN1TextBoxNormalColor();
    }

    private void radioButton_DHCP_IP_CheckedChanged(object sender, System.EventArgs e)
    {
        m_S_ChangeLan1StaticIpSettingEnableStatus();
        m_S_SetLAN1TextBoxNormalColor();
    }

    /// <summary>
    /// The five address controls are enabled exactly when static IP is selected, matching the
    /// static-only validation in the submit handler.
    /// </summary>
    private void m_S_ChangeLan1StaticIpSettingEnableStatus()
    {
        bool vm_b = radioButton_Static_IP.Checked;

        ipAddressControl_IP_Address.Enabled = vm_b;
        ipAddressControl_Subnet_Mask.Enabled = vm_b;
        ipAddressControl_Gateway.Enabled = vm_b;
        ipAddressControl_DNS1.Enabled = vm_b;
        ipAddressControl_DNS2.Enabled = vm_b;
    }
    #endregion

    
    
    #region Wireless Page 1
    #region Init_Wireless_Page1
    /// <summary>
    /// Rebuilds every wireless combo box from localized text. The channel list is "AUTO" followed
    /// by CH1 to CHn, so item index k stands for channel k. For example, vm_nMaxChannel 11 gives 12
    /// items, and 0 or less leaves only AUTO.
    /// </summary>
    private void m_S_InitWirelessPage1(int vm_nMaxChannel)
    {
        comboBox_Type.Items.Clear();
        comboBox_Type.Items.Add(vm_cText.m_F_s_GetText("comboBox_Type_Infrastructure").vm_sText);
        comboBox_Type.Items.Add(vm_cText.m_F_s_GetText("comboBox_Type_Adhoc").vm_sText);




        comboBox_Channel.Items.Clear();
        comboBox_Channel.Items.Add(vm_cText.m_F_s_GetText("comboBox_Channel_AUTO").vm_sText);

        for (int i = 1; i <= vm_nMaxChannel; i++)
        {
            comboBox_Channel.Items.Add(vm_cText.m_F_s_GetText("comboBox_Channel_CH").vm_sText +  i.ToString());
        }
            


        // The order None, WEP, WPA here must match the index switch in button_WIRELESS1Next_Click,
        // which maps indexes 0, 1 and 2 to those modes.
        comboBox_Security_Mode.Items.Clear();
        comboBox_Security_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_None").vm_sText);
        comboBox_Security_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_WEP").vm_sText);
        comboBox_Security_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_WPA_PSK_WPA2_PSK").vm_sText);




        comboBox_Authentication_OR_WPA_Mode.Items.Clear();
        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_Open_System").vm_sText);
        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_Shared_key").vm_sText);




        comboBox_Key.Items.Clear();
        comboBox_Key.Items.Add("1");
        comboBox_Key.Items.Add("2");
        comboBox_Key.Items.Add("3");
        comboBox_Key.Items.Add("4");
            
          
            
        // Runs last so the dependent controls reflect the freshly filled security mode list.
        m_S_ChangeSecurityModeWirelessPage();
    }
    #endregion
    
    #region Wireless_button_Click
    /// <summary>
    /// Does nothing when no row is selected. Otherwise it captures the user name, password and MAC
    /// and starts backgroundWorker_WireLess. BackgroundWorker.RunWorkerAsync throws if the worker
    /// is already busy.
    /// </summary>
    private void m_S_MenuButton_Wireless_Click()
    {
        if (IpCamListView.SelectedItems.Count == 0)
        {
            return;
        }

        // Clears any earlier error color on the password box before a new attempt.
        m_S_SetPasswordTextBoxColorDefault();



        string vm_sUser = textBox_UserName.Text;
        string vm_sPw   = textBox_Password.Text;
        

        
        #region get selected one device or get the unique device mac

        string vm_sSelectItemMac = null;

        // The list's Tag decides where the MAC comes from. "WirelessMode" reuses the MAC saved by
        // the last successful wireless load, and "SearchMode" reads the selected row. Any other
        // tag leaves the MAC null.
        switch (IpCamListView.Tag as string)
        {
            case "WirelessMode":
            {
                vm_sSelectItemMac = vm_tWirelessPage.vm_sMac;
                break;
            }
                
            case "SearchMode":
            {
                vm_sSelectItemMac = IpCamListView.SelectedItems[0].SubItems[3].Text;
                break;
            }
        }
        #endregion



        // These fields are the hand-off to the worker side. vm_nSelectItemMac holds the MAC string
        // despite its name.
        vm_tBackgroundWorker_WireLessData.vm_sUserName        = vm_sUser;
        vm_tBackgroundWorker_WireLessData.vm_sPassWord        = vm_sPw;
        vm_tBackgroundWorker_WireLessData.vm_nSelectItemMac   = vm_sSelectItemMac;
        backgroundWorker_WireLess.RunWorkerAsync();
    }
    #endregion
    
    #region m_S_WirelessLoadPage1
    /// <summary>
    /// Reads its inputs from vm_tBackgroundWorker_WireLessData and writes the outcome to vm_sRet:
    /// "Connect fail", "Password is incorrect" or "OK". On failure it sets vm_sRet, calls
    /// CancelAsync and returns. Progress goes out as 50, 75, 95, then 96 once per AP, then 99.
    /// </summary>
    private void m_S_WirelessLoadPage1()
    {
        #region initial



        string vm_sUser = vm_tBackgroundWorker_WireLessData.vm_sUserName;
        string vm_sPw   = vm_tBackgroundWorker_WireLessData.vm_sPassWord;
        string vm_sSelectedItemMac = vm_tBackgroundWorker_WireLessData.vm_nSelectItemMac;
        #endregion



        var tHttpConnectData = m_F_t_HttpConnectPrepare_InterfaceUpdate(
            m_sMac: vm_sSelectedItemMac,
            m_user: vm_sUser,
            m_password: vm_sPw);
    
        switch (tHttpConnectData.status)
        {
            case "Connect fail":
            {
                vm_tBackgroundWorker_WireLessData.vm_sRet = "Connect fail";
                backgroundWorker_WireLess.CancelAsync();

                return;
            }
            
            case "Password is incorrect":
            {
                vm_tBackgroundWorker_WireLessData.vm_sRet = "Password is incorrect";
                backgroundWorker_WireLess.CancelAsync();
                
                return;
            }
        }
        
        // 50 marks a resolved connection. The short sleeps after each report space out the
        // progress updates.
        backgroundWorker_WireLess.ReportProgress(50);
        Thread.Sleep(100);
        


        string vm_ssIp       = tHttpConnectData.vm_sIp;
        int  vm_nPort        = tHttpConnectData.vm_nPort;
        string vm_ssProtocol = tHttpConnectData.vm_sProtocol;

        string vm_scmd;
        #region get AP info

        // The response body is parsed by MC.m_F_tSaveApItemInfo into vm_tApItem, which later fills
        // the AP list.
        vm_scmd = "cgi-bin/test.cgi?action=get_ap_info";
            
        var vm_tRetHttpResponse = m_F_t_CgiCommand_InterfaceUpdate(
            m_ssProtocol: vm_ssProtocol,
            m_sIp: vm_ssIp,
            m_nPort: vm_nPort,
            m_scmd: vm_scmd,
            m_sUser: vm_sUser,
            m_sPw: vm_sPw,                                                
            m_nTimeout: 7000,
            m_bSkipResponse: false);

        // Any status other than "OK" is reported as "Connect fail". At this stage an authorization
        // failure is not told apart from a network failure.
        if (vm_tRetHttpResponse.vm_sStatus != "OK")
        {
            vm_tBackgroundWorker_WireLessData.vm_sRet = "Connect fail";
            backgroundWorker_WireLess.CancelAsync();
            
            return;
        }


        backgroundWorker_WireLess.ReportProgress(75);
        Thread.Sleep(25);
        vm_tApItem = MC.m_F_tSaveApItemInfo(
            vm_sApInfoStr: vm_tRetHttpResponse.vm_sContent);
        #endregion
    
        #region get network
            
        // Builds
        // "param.cgi?action=list&group=Network.Wireless,Network.Interface.I1.Active.MACAddress",
        // which asks for both groups in one request.
        vm_scmd = "param.cgi" + "?" + "action" + "=" + "list";
        vm_scmd += "&group=" + "Network" + "." + "Wireless"
            + "," + "Network" + "." + "Interface" + "." + "I1" + "." + "Active" + "." + "MACAddress";
            
        vm_tRetHttpResponse = m_F_t_CgiCommand_InterfaceUpdate(
            m_ssProtocol: vm_ssProtocol,
            m_sIp: vm_ssIp,
            m_nPort: vm_nPort,
            m_scmd: vm_scmd,
            m_sUser: vm_sUser,
            m_sPw: vm_sPw,                                                
            m_nTimeout: 7000,
            m_bSkipResponse: false);

        if (vm_tRetHttpResponse.vm_sStatus != "OK")
        {
            vm_tBackgroundWorker_WireLessData.vm_sRet = "Connect fail";
            backgroundWorker_WireLess.CancelAsync();
            
            return;
        }
        #endregion

        vm_tNetwork_Wireless = MC.m_F_tSaveWirelessIpCamInfo(
            vm_sInfoStr: vm_tRetHttpResponse.vm_sContent);
        // Normalizes the wireless MAC to hyphen form. For example, "AA:BB:CC:DD:EE:FF" becomes
        // "AA-BB-CC-DD-EE-FF".
        vm_tNetwork_Wireless.WireLessMac = vm_tNetwork_Wireless.WireLessMac.Replace(':', '-');



        backgroundWorker_WireLess.ReportProgress(95);
        Thread.Sleep(100);
        
        
        
        #region use ap getwayinfo generate Listview
        //此步驟 是為了將getwayinfo組成LV_AP元件的Item
        
        //目的為了參考AP info 生成 ListView
        ListViewItem [] vm_tListViewItem = new ListViewItem[vm_tApItem.Length];

        // Each item goes with its own 96 report, one item at a time, with a 25 ms pause between
        // reports.
        for (int i = 0; i < vm_tApItem.Length; i++)
        {
            // Columns follow the order MAC, SSID, MODE, CHANNEL, ENCRYPTION, SIGNAL. Tag keeps the
            // full AP item so a selected row can be mapped back to its data.
            vm_tListViewItem[i] = new ListViewItem(
            new string [] {  vm_tApItem[i].MAC,
                             vm_tApItem[i].SSID,
                             vm_tApItem[i].MODE,
                             vm_tApItem[i].CHANNEL,
                             vm_tApItem[i].ENCRYPTION,
                             vm_tApItem[i].SIGNAL
            });
            
            vm_tListViewItem[i].Tag = vm_tApItem[i];
            vm_tListViewItem[i].Font = vg_tFontIpCamListViewItem;
            vm_tListViewItem[i].BackColor = Customization.vg_sListViewBackGroundColor;
            vm_tListViewItem[i].ForeColor = Customization.vg_sListViewTextColor;

            // The item itself travels as the progress report's user state.
            backgroundWorker_WireLess.ReportProgress(96, vm_tListViewItem[i]);
            Thread.Sleep(25);
        }
        #endregion
        
        backgroundWorker_WireLess.ReportProgress(99);
        // Waits vm_nWaitInterval after the 99 report, before the final data is stored.
        Thread.Sleep(vm_nWaitInterval);
        #region construct data

        // These values are written only after every request has succeeded. The page 1 Next button
        // and the "WirelessMode" branch read them back.
        vm_tWirelessPage.vm_sMac      = vm_sSelectedItemMac;
        vm_tWirelessPage.vm_sIp       = vm_ssIp;
        vm_tWirelessPage.vm_nPort     = vm_nPort;
        vm_tWirelessPage.vm_sProtocol = vm_ssProtocol;
        #endregion
        // "OK" is set last, so any earlier return leaves a failure string in vm_sRet.
        vm_tBackgroundWorker_WireLessData.vm_sRet = "OK";
    }
    #endregion
    #endregion
    
    #region Wireless Page 1 to Page 2 button
    #region button_WIRELESS1Back_Click
    /// <summary>
    /// Returns to tabPage_Sub, stops the player, and restarts the search with vm_nSearchWaitTimeSec
    /// reset to 0.
    /// </summary>
    private void button_WIRELESS1Back_Click(object sender, System.EventArgs e)
    {
        this.tabControl_Sub.SelectedTab = tabPage_Sub;

        axPLCamV.Stop();
        vm_nSearchWaitTimeSec = 0;
        m_S_RunSearch();
    }
    #endregion

    #region button_WIRELESS1Next_Click
    /// <summary>
    /// Validates SSID, BSSID and key, then queries the device's Network.Interface group. Page 2 is
    /// shown only after that query succeeds.
    /// </summary>
    private void button_WIRELESS1Next_Click(object sender, System.EventArgs e)
    {
        #region validation
        string vm_sErrorMsgText = "";
        string vm_sErrorMsgTitle = "";

        // The delegate captures the two message variables, not their values. Each branch sets them
        // before calling Invoke, and the delegate shows the current text.
        MethodInvoker vm_tShowError = delegate {
            this.Enabled = false;
            MB.m_S_Error(vm_sErrorMsgTitle, vm_sErrorMsgText);
            this.Enabled = true;
        };

        bool vm_bIsValidateAscii  = ValidChecker.m_F_b_IsValidateAscii(textBox_SSID.Text);
        // Length counts UTF-16 characters, so a 33-character SSID is rejected, and so is one that
        // fails the ASCII check.
        if (textBox_SSID.Text.Length > 32
            || !vm_bIsValidateAscii)
        {
            vm_sErrorMsgText  = vm_cText.m_F_s_GetText("messagebox_SSID_format_error").vm_sText;
            vm_sErrorMsgTitle = vm_cText.m_F_s_GetText("messagebox_Error_title").vm_sText;
            this.Invoke(vm_tShowError);
            return;
        }
        


        // The BSSID is checked as a colon-separated MAC, with true passed as the third argument.
        bool vm_bIsMac = ValidChecker.m_F_b_IsMac(textBox_BSSID.Text, ':', true);
        if (!vm_bIsMac)
        {
            vm_sErrorMsgText  = vm_cText.m_F_s_GetText("messagebox_BSSID_format_error").vm_sText;
            vm_sErrorMsgTitle = vm_cText.m_F_s_GetText("messagebox_Error_title").vm_sText;
            this.Invoke(vm_tShowError);
            return;
        }
        
        

        // Maps the combo index to the mode name passed to the key check. No selection (index -1)
        // maps to an empty string.
        string vm_SecutityMode = "";
        switch (comboBox_Security_Mode.SelectedIndex)
        {
            case 0:
            {
                vm_SecutityMode = "None";
                break;
            }
            case 1:
            {
                vm_SecutityMode = "WEP";
                break;
            }
            case 2:
            {
                vm_SecutityMode = "WPA";
                break;
            }
            default:
            {
                vm_SecutityMode = "";
                break;
            }
        }



        // When the key check fails, WEP and WPA get their own messages. Any other mode value, such
        // as "None" or "", reaches the default branch.
        bool vm_bIsKey = ValidChecker.m_F_b_IsValidateKey(textBox_Key.Text, vm_SecutityMode);
        if (!vm_bIsKey)
        {
            switch (vm_SecutityMode)
            {
                case "WEP":
                    vm_sErrorMsgText  = vm_cText.m_F_s_GetText("messagebox_WEP_Key_format_error").vm_sText;
                    vm_sErrorMsgTitle = vm_cText.m_F_s_GetText("messagebox_Error_title").vm_sText;
                    this.Invoke(vm_tShowError);
                    return;


                case "WPA":
                    vm_sErrorMsgText  = vm_cText.m_F_s_GetText("messagebox_WPA_Key_format_error").vm_sText;
                    vm_sErrorMsgTitle = vm_cText.m_F_s_GetText("messagebox_Error_title").vm_sText;
                    this.Invoke(vm_tShowError);
                    return;


                default:
                    vm_sErrorMsgText  = "bug 1561561618984";
                    vm_sErrorMsgTitle = vm_cText.m_F_s_GetText("messagebox_Error_title").vm_sText;
                    this.Invoke(vm_tShowError);
                    return;
            }
        }


        #endregion
        // Address, port and protocol come from the last successful wireless load. The credentials
        // are read fresh from the text boxes.
        int vm_nPort         = vm_tWirelessPage.vm_nPort;
        string vm_ssProtocol = vm_tWirelessPage.vm_sProtocol;
        string vm_ssIp       = vm_tWirelessPage.vm_sIp;
        string vm_sUser      = textBox_UserName.Text;
        string vm_sPw        = textBox_Password.Text;    
    
        var vm_scmd = "param.cgi?action=list&group=Network.Interface";
    
        var vm_tRetHttpResponse = m_F_t_CgiCommand_InterfaceUpdate(
            m_ssProtocol: vm_ssProtocol,
            m_sIp: vm_ssIp,
            m_nPort: vm_nPort,
            m_scmd: vm_scmd,
            m_sUser: vm_sUser,
            m_sPw: vm_sPw,                                                
            m_nTimeout: 7000,
            m_bSkipResponse: false);

        // m_S_ViewEnd is called before the message box on a failed query.
        if (vm_tRetHttpResponse.vm_sStatus != "OK")
        {
            m_S_ViewEnd();

            this.Invoke((MethodInvoker)delegate{
                this.Enabled = false;
                MessageBox.Show(
                    vm_cText.m_F_s_GetText("messagebox_Connect_fail").vm_sText,
                    vm_cText.m_F_s_GetText("messagebox_Timeout").vm_sText,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.Enabled = true;
            });
            
            return;
        }
        
        // The status manager moves to page 2 and the control enabling is refreshed before the
        // response is parsed and the tab changes.
        vm_cStatusManager.m_S_SetPageWireless2(true);
        m_S_StatusManagerUI_SetEnableByStatus();
        
        var vm_tWirelessInterface = this.m_F_tSaveWirelessInterface(
            vm_sInfoStr: vm_tRetHttpResponse.vm_sContent);

        this.m_S_InitWirelessPage2(vm_tWirelessInterface);

        this.tabControl_Sub.SelectedTab = tabPage_WIRELESS2;
    }
    #endregion
    #endregion
    
    #region Wireless Page 2
    #region m_F_tSaveWirelessInterface
    /// <summary>
    /// Parses key=value lines into a WirelessInterface. Keys that match none of the cases are
    /// ignored, and fields whose key is absent keep their defaults. For example,
    /// "Network.Interface.I1.Link.BootProto=dhcp" sets the BootProto field to "dhcp".
    /// </summary>
    public WirelessInterface m_F_tSaveWirelessInterface(string vm_sInfoStr)
    {
        #region 解決末端導致結構不良
    
        // Drops everything from the last "\n\n\r\n" onward. A match at index 0 or no match leaves
        // the string whole.
        int vm_nIndex_LastBlankLines = vm_sInfoStr.LastIndexOf("\n\n\r\n");

        if (vm_nIndex_LastBlankLines > 0)
        {
            vm_sInfoStr = vm_sInfoStr.Substring(0, vm_nIndex_LastBlankLines);
        }
        #endregion

        WirelessInterface vm_tWirelessInterface = new WirelessInterface();

        // Splits on bare "\n". The IgnoreCase option has no effect on this pattern.
        string[] split = Regex.Split(vm_sInfoStr, "\n", RegexOptions.IgnoreCase);

        for (int i = 0; i < split.Length; i++)
        {
            string vm_sTemp = split[i];
            string vm_sKey, vm_sValue;

            // Lines without '=' are skipped. The value is only the text between the first and
            // second '='.
            string[] vm_sPair = vm_sTemp.Split('=');
            if (vm_sPair.Length < 2)
            {
                continue;
            }

            vm_sKey = vm_sPair[0];
            vm_sValue = vm_sPair[1];
            
            switch (vm_sKey)
            {
                #region from Network
                case "Network.InterfaceSelectMode":
                {
                    vm_tWirelessInterface.vm_sNetwork_InterfaceSelectMode = vm_sValue;
                    break;
                }
                
                case "Network.Interface.I1.Link.BootProto":
                {
                    vm_tWirelessInterface.vm_sNetwork_Interface_I1_Link_BootProto = vm_sValue;
                    break;
                }
                
                case "Network.Interface.I1.Manual.IPAddress":
                {
                    vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_IPAddress = vm_sValue;
                    break;
                }
                
                case "Network.Interface.I1.Manual.SubnetMask":
                {
                    vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_SubnetMask = vm_sValue;
                    break;
                }
                
                case "Network.Interface.I1.Manual.DefaultRouter":
                {
                    vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_DefaultRouter = vm_sValue;
                    break;
                }
                #endregion
            }
        }

        return vm_tWirelessInterface;
    }
    #endregion

    #region m_S_InitWirelessPage2
    /// <summary>
    /// BootProto "none" selects static IP. Any other value, including a missing one, selects DHCP.
    /// The address fields are filled before m_S_DhcpOrStaticIp_ChangeObj_EnableOrDisable runs.
    /// </summary>
    private void m_S_InitWirelessPage2(WirelessInterface vm_tWirelessInterface)
    {
        bool vm_tb_Enable;

        if (vm_tWirelessInterface.vm_sNetwork_Interface_I1_Link_BootProto
            == "none")
        {
            vm_tb_Enable = true;
        }
        else
        {
            vm_tb_Enable = false;
        }

        this.radioButton_Static_IP__WIRELESS2.Checked = vm_tb_Enable;
        this.radioButton_DHCP_IP__WIRELESS2.Checked = !vm_tb_Enable;

        this.ipAddressControl_IP_Address__WIRELESS2.Text = vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_IPAddress;
        this.ipAddressControl_Subnet_Mask__WIRELESS2.Text = vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_SubnetMask;
        this.ipAddressControl_Gateway__WIRELESS2.Text = vm_tWirelessInterface.vm_sNetwork_Interface_I1_Manual_DefaultRouter;

        m_S_DhcpOrStaticIp_ChangeObj_EnableOrDisable();



        // Only the exact value "auto" selects Auto. Every other value selects Wired only.
        if (vm_tWirelessInterface.vm_sNetwork_InterfaceSelectMode
            == "auto")
        {
            radioButton_Auto_WIRELESS2.Checked = true;
            radioButton_Wired_only__WIRELESS2.Checked = false;
        }
        else
        {
            radioButton_Auto_WIRELESS2.Checked = false;
            radioButton_Wired_only__WIRELESS2.Checked = true;
        }
        
        SetWIRELESS2TextBoxNormalColor();
    }
    #endregion
    
    #region button_WIRELESS2Back_Click
    /// <summary>
    /// Resets the page 2 field colors, sets the status manager back to page 1, refreshes the
    /// control enabling, and returns to tabPage_WIRELESS1.
    /// </summary>
    private void button_WIRELESS2Back_Click(object sender, EventArgs e)
    {
        SetWIRELESS2TextBoxNormalColor();

        vm_cStatusManager.m_S_SetPageWireless1(true);
        
        this.m_S_StatusManagerUI_SetEnableByStatus();

        this.tabControl_Sub.SelectedTab = tabPage_WIRELESS1;
    }
    #endregion

    #region SetWIRELESS2TextBoxNormalColor
    /// <summary>
    /// Restores the default background and text colors of the page 2 IP, gateway and subnet
    /// controls, on the UI thread through Invoke.
    /// </summary>
    private void SetWIRELESS2TextBoxNormalColor()
    {
        this.Invoke((MethodInvoker)delegate{
            this.ipAddressControl_IP_Address__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor; //default color
            this.ipAddressControl_IP_Address__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;       //default fore color
            this.ipAddressControl_Gateway__WIRELESS2.BackColor    = Customization.vg_sAreaBox_TextBox_BackgroundColor; //default color
            this.ipAddressControl_Gateway__WIRELESS2.ForeColor    = Customization.vg_sAreaBox_TextBox_TextColor;       //default fore color
            this.ipAddressControl_Subnet_Mask__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor; //default color
            this.ipAddressControl_Subnet_Mask__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;       //default fore color
        });
    }
    #endregion
    #endregion
}
}
