/*
 * Drives the main form's live view, LAN settings pages and batch page, and adds a timed progress
 * wait and a tool for nudging labels around the form. For viewing, the click handler copies the
 * credentials and selected MAC into the shared vm_tPictureBox_View_Data record and starts
 * backgroundWorker_View. m_S_PasswordCheckAndGetConnectParameter reads that record, resolves the
 * camera's address and video profile, and writes them back with a result string in vm_sRet.
 * m_S_SetAxPLCamV then reads the same record to configure and start axPLCamV. The LAN pages load
 * the camera's current settings into page 1, check static-IP input when Next is pressed, and reset
 * the password fields on page 2. m_S_Waiting stores a finish-case string in timer_wait.Tag, and
 * m_S_WaitingFinnish matches that string to choose the page to show next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using IP_Wizard_III.Tool;
using XCoolForm;



namespace IP_Wizard_III
{
    public partial class CMainForm : XCoolForm.XCoolForm
    {
        #region "Control Event Function"
        /// <summary>
        /// Returns at once when no camera row is selected. Otherwise it captures the credentials
        /// and the MAC into vm_tPictureBox_View_Data before starting the worker, and
        /// m_S_PasswordCheckAndGetConnectParameter later reads those copies back from the record.
        /// </summary>
        private void m_S_MenuButton_View_Click()
        {
            if (IpCamListView.SelectedItems.Count == 0)
            {
                return;
            }
            // Clears any error colouring left on the password box by an earlier incorrect-password
            // result, which m_S_SetPasswordTextBoxColorError applies.
            m_S_SetPasswordTextBoxColorDefault();
            vm_tPictureBox_View_Data.vm_sUserName = textBox_UserName.Text;
            vm_tPictureBox_View_Data.vm_sPassWord = textBox_Password.Text;
            // Column 3 of the selected row is stored here as the MAC for the prepare step, so the
            // column order of the list view matters.
            vm_tPictureBox_View_Data.vm_nSelectItemMac = IpCamListView.SelectedItems[0].SubItems[3].Text;
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
            // earlier View click.
            backgroundWorker_View.RunWorkerAsync();
        }

        /// <summary>
        /// Looks up the stored MAC with the stored credentials, then fetches the video profile and
        /// stores it with vm_sRet set to "OK". Each failure path sets a distinct vm_sRet string,
        /// cancels backgroundWorker_View, shows a warning through Invoke and returns early. A
        /// connect failure or a wrong password leaves the address fields of the record as they
        /// were.
        /// </summary>
        [System.MTAThread]
        private void m_S_PasswordCheckAndGetConnectParameter()
        {
            string vl_sUserName;
            string vl_sPassWord;
            string vl_sMac;
            HttpConnectPrepareData vl_tHttpResult;
            string vl_sStatus;
            string vl_sIp;
            int vl_nPort;
            string vl_sProtocol;
            VideoProfileData vl_tVideoProfileData;

            #region prototype
            // These delegates run through this.Invoke, so the MessageBox and the Enabled changes
            // happen on the form's UI thread. Disabling the form blocks clicks on it while the box
            // is open.
            System.Windows.Forms.MethodInvoker vl_DoAfterFail_ProcessFail = delegate()
            {
                this.Enabled = false;
                System.Windows.Forms.MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Connect_fail").vm_sText, vm_cText.m_F_s_GetText("messagebox_Timeout").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Enabled = true;
            };
            System.Windows.Forms.MethodInvoker vl_DoAfterFail_NoAuth = delegate()
            {
                this.Enabled = false;
                System.Windows.Forms.MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Password_is_incorrect").vm_sText, vm_cText.m_F_s_GetText("messagebox_Unauthorized").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Enabled = true;
            };
            #endregion
            vl_sUserName = vm_tPictureBox_View_Data.vm_sUserName;
            vl_sPassWord = vm_tPictureBox_View_Data.vm_sPassWord;
            vl_sMac = vm_tPictureBox_View_Data.vm_nSelectItemMac;

            // The prepare step is keyed by MAC, and its status string picks the path below. Any
            // status other than the two failure strings counts as success and falls through.
            vl_tHttpResult = m_F_t_HttpConnectPrepare_InterfaceUpdate(vl_sMac, vl_sUserName, vl_sPassWord);
            vl_sStatus = vl_tHttpResult.status;
            switch (vl_sStatus)
            {
                case "Connect fail":
                    vm_tPictureBox_View_Data.vm_sRet = "Connect fail";
                    // CancelAsync only raises CancellationPending and does not stop this method,
                    // so the return below is what ends the work. vm_sRet carries the reason for
                    // the failure.
                    backgroundWorker_View.CancelAsync();
                    this.Invoke(vl_DoAfterFail_ProcessFail);
                    return;

                case "Password is incorrect":
                    vm_tPictureBox_View_Data.vm_sRet = "Password is incorrect";
                    backgroundWorker_View.CancelAsync();
                    this.Invoke(vl_DoAfterFail_NoAuth);
                    // Invoke blocks until the message box is closed, so the password box turns to
                    // its error colour only after the user dismisses the warning.
                    m_S_SetPasswordTextBoxColorError();
                    return;

                default:
                    //no event.go to next step
                    break;
            }
            vl_sIp = vl_tHttpResult.vm_sIp;
            vl_nPort = vl_tHttpResult.vm_nPort;
            vl_sProtocol = vl_tHttpResult.vm_sProtocol;
            
            // The IP, port and protocol are written before the profile is fetched, so they stay in
            // the record even if the profile step fails.
            vm_tPictureBox_View_Data.vm_sSelectItemIp = vl_sIp;
            vm_tPictureBox_View_Data.vm_nPort = vl_nPort;
            vm_tPictureBox_View_Data.vm_sProtocol = vl_sProtocol;

            // The profile request reuses the protocol, IP and port from the prepare step together
            // with the same credentials.
            vl_tVideoProfileData = MC.m_F_s_GetVideoProfile(vl_sProtocol, vl_sIp, vl_nPort, vl_sUserName, vl_sPassWord);
            // On a profile error the worker is cancelled, a message is shown and nothing is
            // stored.
            if (vl_tVideoProfileData.vm_bErrer == true)
            {
               vm_tPictureBox_View_Data.vm_sRet = "Can't get profile message";
               backgroundWorker_View.CancelAsync();
               System.Windows.Forms.MethodInvoker vl_DoAfterFail_NoProfile = delegate()
                {
                    this.Enabled = false;
                    System.Windows.Forms.MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Cant_get_profile_message").vm_sText, vm_cText.m_F_s_GetText("messagebox_Unauthorized").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Enabled = true;
                };
               this.Invoke(vl_DoAfterFail_NoProfile);
               return;
            }
            vm_tPictureBox_View_Data.vm_tVideoProfileData = vl_tVideoProfileData;
            // vm_sRet "OK" marks that vm_tVideoProfileData now holds a profile from this run, and
            // m_S_SetAxPLCamV reads that profile.
            vm_tPictureBox_View_Data.vm_sRet = "OK";
            return;
        }
        private void m_S_SetAxPLCamV()
        {
            VideoProfileData vl_VideoProfileData = vm_tPictureBox_View_Data.vm_tVideoProfileData;
            string vl_sUserName = vm_tPictureBox_View_Data.vm_sUserName;
            string vl_sPassWord = vm_tPictureBox_View_Data.vm_sPassWord;
            string vl_sIp = vm_tPictureBox_View_Data.vm_sSelectItemIp;
            string vl_sProtocol = vm_tPictureBox_View_Data.vm_sProtocol;
            int vl_nPort = vm_tPictureBox_View_Data.vm_nPort;

            axPLCamV.MediaURL = "rtsp://" + vl_sIp + "/media.amp?streamprofile=" + vl_VideoProfileData.vm_sProfileName;
            axPLCamV.MediaUsername = vl_sUserName;
            axPLCamV.MediaPassword = vl_sPassWord;

            // Only the exact lowercase string "https" selects HTTPS with the resolved port. Any
            // other protocol value sets HttpPort to 80, and vl_nPort is not used on that path.
            if (vl_sProtocol == "https")
            {
                axPLCamV.HttpsPort = vl_nPort;
                axPLCamV.RTSPStream = "HTTPS";
            }
            else
            {
                axPLCamV.HttpPort = 80;
                axPLCamV.RTSPStream = "HTTP";
            }
            axPLCamV.Play();
            return;
        }
        /// <summary>
        /// Loads the selected camera's stored LAN settings into the LAN1 page.
        /// GetIpCamListViewSelectedMac reports no selection through the sentinel string "error:no
        /// selected", so this comparison has to match that string exactly.
        /// </summary>
        private void m_S_MenuButton_LAN_Click()
        {
            string vl_sMac = GetIpCamListViewSelectedMac();
            if (vl_sMac == "error:no selected")
            {
                return;
            }

            m_S_SetLAN1TextBoxNormalColor();
            m_S_SetPasswordTextBoxColorDefault();
            // The page status is set first, because m_S_StatusManagerUI_SetEnableByStatus derives
            // the control enable states from it.
            vm_cStatusManager.m_S_SetPageLan1();
            m_S_StatusManagerUI_SetEnableByStatus();

            tabControl_Sub.SelectedTab = tabPage_LAN1;

            Lan1Data vl_tLan1Data;
            vl_tLan1Data = MC.m_F_t_ReadLan1Data(vl_sMac);
            // Both radio buttons are set explicitly, and m_S_ChangeLan1StaticIpSettingEnableStatus
            // runs after them so it sees the new choice.
            if (vl_tLan1Data.IsStaticIp)
            {
                radioButton_Static_IP.Checked = true;
                radioButton_DHCP_IP.Checked = false;
            }
            else
            {
                radioButton_Static_IP.Checked = false;
                radioButton_DHCP_IP.Checked = true;
            }
            m_S_ChangeLan1StaticIpSettingEnableStatus();
            ipAddressControl_IP_Address.Text = vl_tLan1Data.vm_sIp;
            ipAddressControl_Subnet_Mask.Text = vl_tLan1Data.vm_sMask;
            ipAddressControl_Gateway.Text = vl_tLan1Data.vm_sGateway;
            if (vl_tLan1Data.vm_sDns1 == "255.255.255.255" || vl_tLan1Data.vm_sDns1 == "0.0.0.0")
            {
                ipAddressControl_DNS1.Text = "...";
            }
            else
            {
                ipAddressControl_DNS1.Text = vl_tLan1Data.vm_sDns1;
            }

            // DNS2 follows the same rule as DNS1.
            if (vl_tLan1Data.vm_sDns2 == "255.255.255.255" || vl_tLan1Data.vm_sDns2 == "0.0.0.0")
            {
                ipAddressControl_DNS2.Text = "...";
            }
            else
            {
                ipAddressControl_DNS2.Text = vl_tLan1Data.vm_sDns2;
            }
            return;
        }
        /// <summary>
        /// Switches to the batch page. It stops the player, preselects the firmware-upgrade option
        /// and sorts the list by column 0. The page status is set before the UI refresh reads it,
        /// and after that the list and its sorter are switched to batch mode.
        /// </summary>
        private void m_S_MenuButton_BATCH_Click()
        {
            m_S_SetPasswordTextBoxColorDefault();
            axPLCamV.Stop();
            radioButton_Batch_Firmware_Upgrade__BATCH.Checked = true;
            m_S_SortListView(IpCamListView, 0, true);

            vm_cStatusManager.m_S_SetPageBatch();
            m_S_StatusManagerUI_SetEnableByStatus();

            m_S_IpCamListViewChangeToBatchMode();
            m_S_ChangeSorterSortColumn_ResetToBatchMode();

            tabControl_Sub.SelectedTab = tabPage_BATCH;
        }
        private void m_S_MenuButton_Exit_Click()
        {
            this.Close();
        }
        /// <summary>
        /// Starts a view run: it sets loading status, refreshes the enable states and shows a
        /// progress bar that starts at zero.
        /// </summary>
        private void m_S_ViewStart()
        {
            vm_cStatusManager.m_S_SetLoadingStatus(true);
            m_S_StatusManagerUI_SetEnableByStatus();
            m_S_SetProgressBarVisibleState(true);
            return;
        }
        /// <summary>
        /// Ends a view run. It restores the search-mode status for the selected item's
        /// packet-manager index, which also replaces the loading status set in m_S_ViewStart, and
        /// then hides the bar.
        /// </summary>
        private void m_S_ViewEnd()
        {
            vm_cStatusManager.m_S_SearchModeSelectItem(GetSelectedItemBrowsePacketManagerIndex());
            m_S_StatusManagerUI_SetEnableByStatus();
            m_S_SetProgressBarVisibleState(false);
            return;
        }
        #endregion
        #region "Control Object UI Function"
        /// <summary>
        /// Sets Enabled on a fixed list of controls across every subpage at once, without looking
        /// at page status. m_S_Waiting passes false and m_S_WaitingFinnish passes true. A control
        /// that is not listed here stays usable during a wait.
        /// </summary>
        private void m_S_SetControlObjEnableState(bool vm_bIsEnable)
        {
            //search
            IpCamListView.Enabled = vm_bIsEnable;
            button_Search.Enabled = vm_bIsEnable;
            button_View.Enabled = vm_bIsEnable;
            button_LAN.Enabled = vm_bIsEnable;
            button_Wireless.Enabled = vm_bIsEnable;
            button_Batch.Enabled = vm_bIsEnable;
            button_Exit.Enabled = vm_bIsEnable;
            comboBox_Language.Enabled = vm_bIsEnable;
            textBox_Password.Enabled = vm_bIsEnable;
            checkBox_Change_Password.Enabled = vm_bIsEnable;

            //lan2 password
            textBox_UserName__LAN.Enabled = vm_bIsEnable;

            textBox_New_Password__LAN.Enabled = vm_bIsEnable;

            textBox_Confirm_Password__LAN.Enabled = vm_bIsEnable;

            //lan2 buttons and lan1 ip setting
            button_LAN2back.Enabled = vm_bIsEnable;
            button_LAN2submit.Enabled = vm_bIsEnable;
            radioButton_DHCP_IP.Enabled = vm_bIsEnable;
            radioButton_Static_IP.Enabled = vm_bIsEnable;
            ipAddressControl_IP_Address.Enabled = vm_bIsEnable;

            ipAddressControl_Subnet_Mask.Enabled = vm_bIsEnable;

            ipAddressControl_Gateway.Enabled = vm_bIsEnable;

            ipAddressControl_DNS1.Enabled = vm_bIsEnable;

            ipAddressControl_DNS2.Enabled = vm_bIsEnable;

            //lan1 buttons
            button_LAN1back.Enabled = vm_bIsEnable;
            button_LAN1next.Enabled = vm_bIsEnable;

            //wireless1
            textBox_SSID.Enabled = vm_bIsEnable;

            textBox_BSSID.Enabled = vm_bIsEnable;

            comboBox_Type.Enabled = vm_bIsEnable;

            comboBox_Channel.Enabled = vm_bIsEnable;

            comboBox_Security_Mode.Enabled = vm_bIsEnable;

            comboBox_Authentication_OR_WPA_Mode.Enabled = vm_bIsEnable;

            textBox_Key.Enabled = vm_bIsEnable;

            comboBox_Key.Enabled = vm_bIsEnable;

            button_WIRELESS1Back.Enabled = vm_bIsEnable;
            button_WIRELESS1Next.Enabled = vm_bIsEnable;

            //wireless2
            radioButton_Static_IP__WIRELESS2.Enabled = vm_bIsEnable;
            radioButton_DHCP_IP__WIRELESS2.Enabled = vm_bIsEnable;
            radioButton_Wired_only__WIRELESS2.Enabled = vm_bIsEnable;
            radioButton_Auto_WIRELESS2.Enabled = vm_bIsEnable;

            ipAddressControl_IP_Address__WIRELESS2.Enabled = vm_bIsEnable;

            ipAddressControl_Subnet_Mask__WIRELESS2.Enabled = vm_bIsEnable;

            ipAddressControl_Gateway__WIRELESS2.Enabled = vm_bIsEnable;

            button_WIRELESS2Back.Enabled = vm_bIsEnable;
            button_WIRELESS2Submit.Enabled = vm_bIsEnable;

            //wireless3
            button_TEST.Enabled = vm_bIsEnable;
            button_Finish.Enabled = vm_bIsEnable;

            //batch
            radioButton_Batch_Firmware_Upgrade__BATCH.Enabled = vm_bIsEnable;
            radioButton_Batch_Backup_Setting__BATCH.Enabled = vm_bIsEnable;
            radioButton_Batch_Restore_Setting__BATCH.Enabled = vm_bIsEnable;
            radioButton_Batch_Factory_Default__BATCH.Enabled = vm_bIsEnable;
            button_Back__BATCH.Enabled = vm_bIsEnable;
            button_Next__BATCH.Enabled = vm_bIsEnable;

            //batch firmware upgrade
            button_Browse__BATCH_FIRMWARE.Enabled = vm_bIsEnable;
            button_Back__BATCH_FIRMWARE.Enabled = vm_bIsEnable;
            button_Apply__BATCH_FIRMWARE.Enabled = vm_bIsEnable;

            //batch backup
            button_Back__BATCH_BACKUP.Enabled = vm_bIsEnable;
            button_Apply__BATCH_BACKUP.Enabled = vm_bIsEnable;
            button_Browse__BATCH_BACKUP.Enabled = vm_bIsEnable;

            //batch restore
            button_Browse__BATCH_RESTORE.Enabled = vm_bIsEnable;
            button_Back__BATCH_RESTORE.Enabled = vm_bIsEnable;
            button_Apply__BATCH_RESTORE.Enabled = vm_bIsEnable;

            //batch factory default
            button_Back__BATCH_FACTORY.Enabled = vm_bIsEnable;
            button_Apply__BATCH_FACTORY.Enabled = vm_bIsEnable;

            //batch done
            button_Back__BATCH_DONE.Enabled = vm_bIsEnable;
            button_Finish__BATCH_DONE.Enabled = vm_bIsEnable;

            //batch reset message textbox
            textBox_ResetMessage__BATCH_FACTORY.Enabled = vm_bIsEnable;
        }
        /// <summary>
        /// Value is reset to 0 on both show and hide, so each run starts from an empty bar.
        /// timer_load_Tick advances the bar while it is shown.
        /// </summary>
        private void m_S_SetProgressBarVisibleState(bool vm_bVisible)
        {
            if (vm_bVisible)
            {
                progressBar.Value = 0;
                progressBar.Visible = true;
            }
            else
            {
                progressBar.Visible = false;
                progressBar.Value = 0;
            }
        }
        #endregion
        private void buttontest_Click(object sender, EventArgs e)
        {

        }
        private void button_muti_Click(object sender, EventArgs e)
        {

        }
        #region "提供客戶選擇的label作為指標"
        /// <summary>
        /// Cycles the target label through nine labels. Case n selects label n, and the count then
        /// advances and wraps. For example, count 8 selects label_Password, the count rises to 9
        /// and is reset to 0, and the next click selects label_Camera. The label's current location
        /// is saved in initX and initY as the origin for the offsets shown by the arrow handlers.
        /// </summary>
        private void labelChooser_Click(object sender, EventArgs e)
        {
            switch (this.labelChooserCount)
            {
                case 0: this.thisTargetLabel = this.label_Camera; break;
                case 1: this.thisTargetLabel = this.label_Model_Name; break;
                case 2: this.thisTargetLabel = this.label_Network; break;
                case 3: this.thisTargetLabel = this.label_DHCP; break;
                case 4: this.thisTargetLabel = this.label_Wifi; break;
                case 5: this.thisTargetLabel = this.label_Connection; break;
                case 6: this.thisTargetLabel = this.label_Device_ID_for_DIPS; break;
                case 7: this.thisTargetLabel = this.label_UserName; break;
                case 8: this.thisTargetLabel = this.label_Password; break;
                default: this.thisTargetLabel = this.label_Camera; break;
            }
            this.labelChooserCount++;
            // The wrap happens right after the increment, so the count stays in 0..8 and the
            // default case is reached only if something else sets the count out of that range.
            if (this.labelChooserCount > 8) this.labelChooserCount = 0;
            this.labelChooser.Text = this.thisTargetLabel.Text;
            this.initX = this.thisTargetLabel.Location.X;
            this.initY = this.thisTargetLabel.Location.Y;
        }
        /// <summary>
        /// Moves the target label up one pixel, since Y decreases upward in WinForms. It then shows
        /// the absolute position and the offset from initX and initY. For example, a label chosen
        /// at (100,50) shows x:100 , y:48 and offsets 0 and -2 after two clicks.
        /// </summary>
        private void up_Click(object sender, EventArgs e)
        {
            Point thisTargerLabelLocation = getLocation(this.thisTargetLabel);
            int x_axis = thisTargerLabelLocation.X;
            int y_axis = thisTargerLabelLocation.Y;
            y_axis -= 1;
            setLocation(this.thisTargetLabel, x_axis, y_axis);
            this.location.Text = "x:" + x_axis.ToString() + " , y:" + y_axis.ToString();

            this.locationBox.Text = this.thisTargetLabel.Name + ":vm_nRelativeLocatonX = " + (x_axis - this.initX).ToString() + ",vm_nRelativeLocatonY = " + (y_axis - this.initY).ToString();
        }
        /// <summary>
        /// Moves the target label down one pixel by raising Y, and shows the same position and
        /// offset text as up_Click.
        /// </summary>
        private void down_Click(object sender, EventArgs e)
        {
            Point thisTargerLabelLocation = getLocation(this.thisTargetLabel);
            int x_axis = thisTargerLabelLocation.X;
            int y_axis = thisTargerLabelLocation.Y;

            y_axis += 1;
            setLocation(this.thisTargetLabel, x_axis, y_axis);
            this.location.Text = "x:" + x_axis.ToString() + " , y:" + y_axis.ToString();
            this.locationBox.Text = this.thisTargetLabel.Name + ":vm_nRelativeLocatonX = " + (x_axis - this.initX).ToString() + ",vm_nRelativeLocatonY = " + (y_axis - this.initY).ToString();
        }
        /// <summary>
        /// Moves the target label left one pixel by lowering X. A label chosen at (100,50) shows an
        /// X offset of -1 after one click.
        /// </summary>
        private void left_Click(object sender, EventArgs e)
        {
            Point thisTargerLabelLocation = getLocation(this.thisTargetLabel);
            int x_axis = thisTargerLabelLocation.X;
            int y_axis = thisTargerLabelLocation.Y;

            x_axis -= 1;
            setLocation(this.thisTargetLabel, x_axis, y_axis);
            this.location.Text = "x:" + x_axis.ToString() + " , y:" + y_axis.ToString();
            this.locationBox.Text = this.thisTargetLabel.Name + ":vm_nRelativeLocatonX = " + (x_axis - this.initX).ToString() + ",vm_nRelativeLocatonY = " + (y_axis - this.initY).ToString();
        }
        /// <summary>
        /// Moves the target label right one pixel by raising X, and shows the same position and
        /// offset text.
        /// </summary>
        private void right_Click(object sender, EventArgs e)
        {
            Point thisTargerLabelLocation = getLocation(this.thisTargetLabel);
            int x_axis = thisTargerLabelLocation.X;
            int y_axis = thisTargerLabelLocation.Y;

            x_axis += 1;
            setLocation(this.thisTargetLabel, x_axis, y_axis);
            this.location.Text = "x:" + x_axis.ToString() + " , y:" + y_axis.ToString();
            this.locationBox.Text = this.thisTargetLabel.Name + ":vm_nRelativeLocatonX = " + (x_axis - this.initX).ToString() + ",vm_nRelativeLocatonY = " + (y_axis - this.initY).ToString();
        }
        private Point getLocation(Label targetLabel)
        {
            return targetLabel.Location;
        }
        /// <summary>
        /// Location is a Point struct, so a new Point has to be assigned. Setting X or Y on the
        /// value the property returns would change only a copy.
        /// </summary>
        private void setLocation(Label targetLabel, int x, int y)
        {
            Point newLocation = new Point(x, y);
            targetLabel.Location = newLocation;
        }
        #endregion

        /// <summary>
        /// Adds one per tick but caps the value at 98, so the bar never shows full on its own. For
        /// example, 97 becomes 98, and at 98 the sum 99 is not below 98, so the value stays at 98.
        /// Setting a Value above the bar's Maximum throws ArgumentOutOfRangeException, so Maximum
        /// has to be at least 98.
        /// </summary>
        private void timer_load_Tick(object sender, EventArgs e)
        {
            int vl_nAdd = this.progressBar.Value + 1;
            if (vl_nAdd < 98)
            {
                this.progressBar.Value = vl_nAdd;
            }
            else
            {
                this.progressBar.Value = 98;
            }
        }

        #region lan page

        /// <summary>
        /// Shows or hides the LAN2 username and password labels and boxes to follow the Change
        /// Password checkbox.
        /// </summary>
        private void m_S_ChangeLan2PasswordVisibleStatus()
        {
            bool vl_bIsVisible = this.checkBox_Change_Password.Checked;

            this.label_UserName__LAN.Visible = vl_bIsVisible;
            this.label_New_Password__LAN.Visible = vl_bIsVisible;
            this.label_Confirm_Password__LAN.Visible = vl_bIsVisible;
            this.textBox_UserName__LAN.Visible = vl_bIsVisible;
            this.textBox_New_Password__LAN.Visible = vl_bIsVisible;
            this.textBox_Confirm_Password__LAN.Visible = vl_bIsVisible;
        }

        /// <summary>
        /// Restores the normal colours on the five LAN1 address controls. button_LAN1next_Click
        /// runs it before each check, so only the fields that fail that check end up marked. When
        /// called on the UI thread, Invoke runs the delegate directly.
        /// </summary>
        private void m_S_SetLAN1TextBoxNormalColor()
        {
            this.Invoke(
            new MethodInvoker(
            delegate()
            {
                //it will use a color that belongs with IpAddressControl Component
                #region ipAddressControl color
                this.ipAddressControl_IP_Address.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                this.ipAddressControl_IP_Address.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

                this.ipAddressControl_Gateway.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                this.ipAddressControl_Gateway.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

                this.ipAddressControl_DNS1.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                this.ipAddressControl_DNS1.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

                this.ipAddressControl_DNS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                this.ipAddressControl_DNS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

                this.ipAddressControl_Subnet_Mask.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                this.ipAddressControl_Subnet_Mask.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
                #endregion
            }));
        }

        /// <summary>
        /// With Static IP chosen, it checks every address field, marks each field that fails and
        /// then shows one error. With DHCP chosen it skips all checks. After the checks pass, a
        /// clash between the typed IP and another camera raises a Yes/No warning, and No keeps the
        /// user on LAN1. Every path that continues resets the LAN2 password controls and opens
        /// LAN2.
        /// </summary>
        private void button_LAN1next_Click(object sender, EventArgs e)
        {
            //check data and change password status

            bool vl_bIsNoLAN1InputDataPass = false;
            string vl_sSelectedIp;
            string vl_sTestIp;
            bool vl_bIsSameIp;
            System.Windows.Forms.DialogResult vl_tRet;
            #region function prototype
            System.Windows.Forms.MethodInvoker vl_DoBefore_SameIpWarning = delegate()
            {
                this.Enabled = false;
            };
            System.Windows.Forms.MethodInvoker vl_DoAfter_SameIpWarning = delegate()
            {
                this.Enabled = true;
            };
            System.Windows.Forms.MethodInvoker vl_DoAfterFail_InputError = delegate()
            {
                this.Enabled = false;
                MB.m_S_Error(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_The_data_is_invalid").vm_sText);
                this.Enabled = true;
                return;
            };
            System.Windows.Forms.MethodInvoker vl_SetIpAddressControlIpAddressErrorBackground = delegate()
            {
                this.ipAddressControl_IP_Address.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                this.ipAddressControl_IP_Address.ForeColor = Customization.vg_sPasswordErrorTextColor;
            };
            System.Windows.Forms.MethodInvoker vl_SetIpAddressControlGatewayErrorBackground = delegate()
            {
                this.ipAddressControl_Gateway.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                this.ipAddressControl_Gateway.ForeColor = Customization.vg_sPasswordErrorTextColor;
            };
            System.Windows.Forms.MethodInvoker vl_SetIpAddressControlDns1ErrorBackground = delegate()
            {
                this.ipAddressControl_DNS1.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                this.ipAddressControl_DNS1.ForeColor = Customization.vg_sPasswordErrorTextColor;
            };
            System.Windows.Forms.MethodInvoker vl_SetIpAddressControlDns2ErrorBackground = delegate()
            {
                this.ipAddressControl_DNS2.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                this.ipAddressControl_DNS2.ForeColor = Customization.vg_sPasswordErrorTextColor;
            };
            System.Windows.Forms.MethodInvoker vl_SetIpAddressControlSubnetMaskErrorBackground = delegate()
            {
                this.ipAddressControl_Subnet_Mask.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                this.ipAddressControl_Subnet_Mask.ForeColor = Customization.vg_sPasswordErrorTextColor;
            };
            #endregion
            // Clears the marks from the last attempt before anything is checked again.
            m_S_SetLAN1TextBoxNormalColor();

            if (this.radioButton_Static_IP.Checked == true)
            {
                vl_bIsNoLAN1InputDataPass = false;
                // The checks are separate ifs with no else, so every invalid field is marked, not
                // just the first one. The DNS checks pass true as the second argument, unlike the
                // IP and gateway checks.
                if (!ValidChecker.m_F_bIsValidIp(this.ipAddressControl_IP_Address.Text, false))
                {
                    this.Invoke(vl_SetIpAddressControlIpAddressErrorBackground);
                    vl_bIsNoLAN1InputDataPass = true;
                }

                if (!ValidChecker.m_F_bIsValidIp(this.ipAddressControl_Gateway.Text, false))
                {
                    this.Invoke(vl_SetIpAddressControlGatewayErrorBackground);
                    vl_bIsNoLAN1InputDataPass = true;
                }

                if (!ValidChecker.m_F_bIsValidIp(this.ipAddressControl_DNS1.Text, true))
                {
                    this.Invoke(vl_SetIpAddressControlDns1ErrorBackground);
                    vl_bIsNoLAN1InputDataPass = true;
                }

                if (!ValidChecker.m_F_bIsValidIp(this.ipAddressControl_DNS2.Text, true))
                {
                    this.Invoke(vl_SetIpAddressControlDns2ErrorBackground);
                    vl_bIsNoLAN1InputDataPass = true;
                }

                if (!ValidChecker.m_F_bIsValidSubnetMask(this.ipAddressControl_Subnet_Mask.Text))
                {
                    this.Invoke(vl_SetIpAddressControlSubnetMaskErrorBackground);
                    vl_bIsNoLAN1InputDataPass = true;
                }

                if (vl_bIsNoLAN1InputDataPass == false)
                {
                    //check ip conflict
                    vl_sSelectedIp = this.IpCamListView.SelectedItems[0].SubItems[1].Text;
                    vl_sTestIp = this.ipAddressControl_IP_Address.Text;
                    vl_bIsSameIp = GB.vg_cBrowsePacketManager.vm_cIpCamInfo.m_F_bHasSameIp(vl_sTestIp, vl_sSelectedIp);
                    if (vl_bIsSameIp)
                    {
                        this.Invoke(vl_DoBefore_SameIpWarning);
                        // The form is disabled only while the warning is open. Yes falls through
                        // to LAN2, and No returns with LAN1 left as it is.
                        vl_tRet = MB.m_S_Warning(vm_cText.m_F_s_GetText("messagebox_IP_Address_title").vm_sText, vm_cText.m_F_s_GetText("messageboxYesOrNo_IP_address_is_in_used").vm_sText, MessageBoxButtons.YesNo);
                        this.Invoke(vl_DoAfter_SameIpWarning);
                        if (vl_tRet == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    this.Invoke(vl_DoAfterFail_InputError);
                    return;
                }
            }

            #region reset change lan2 password
            // Each time LAN2 is opened from LAN1, the password option is unchecked, the username
            // goes back to the default and is disabled, and both password boxes are cleared.
            this.checkBox_Change_Password.Checked = false;
            this.textBox_UserName__LAN.Text = Customization.vg_sDefaultUsername;
            this.textBox_UserName__LAN.Enabled = false;
            this.textBox_New_Password__LAN.Text = "";
            this.textBox_Confirm_Password__LAN.Text = "";
            #endregion

            //change page
            this.tabControl_Sub.SelectedTab = tabPage_LAN2;
            // Runs after the checkbox is cleared, so the password fields open hidden.
            m_S_ChangeLan2PasswordVisibleStatus();
        }

        /// <summary>
        /// Clears the error colours, restores the search-mode status for the selected item,
        /// refreshes the enable states and goes back to the main subpage.
        /// </summary>
        private void button_LAN1back_Click(object sender, EventArgs e)
        {
            m_S_SetLAN1TextBoxNormalColor();

            int vl_nSliectedBrowsePacketManagerIndex = this.GetSelectedItemBrowsePacketManagerIndex();
            vm_cStatusManager.m_S_SearchModeSelectItem(vl_nSliectedBrowsePacketManagerIndex);
            m_S_StatusManagerUI_SetEnableByStatus();

            tabControl_Sub.SelectedTab = tabPage_Sub;
        }

        /// <summary>
        /// Only switches the tab, so the LAN1 input and any error colours stay as they were.
        /// </summary>
        private void button_LAN2back_Click(object sender, EventArgs e)
        {
            tabControl_Sub.SelectedTab = tabPage_LAN1;
        }


        #endregion

        #region common
        /// <summary>
        /// Backs up the selected row, sets loading status and refreshes the enable states, then
        /// stops the player and shows the bar. m_S_LoadingEnd only hides the bar and does not clear
        /// the loading status.
        /// </summary>
        [System.MTAThread]
        private void m_S_LoadingStart()
        {
            this.m_S_backup_IpCamSelectedItem();
            vm_cStatusManager.m_S_SetLoadingStatus(true);
            this.m_S_StatusManagerUI_SetEnableByStatus();
            this.axPLCamV.Stop();

            this.m_S_SetProgressBarVisibleState(true);
        }

        /// <summary>
        /// Clone gives a separate ListViewItem that does not belong to the list. When nothing is
        /// selected, the earlier backup in vm_cSelectedItem is kept.
        /// </summary>
        private void m_S_backup_IpCamSelectedItem()
        {
            if (this.IpCamListView.SelectedItems.Count > 0)
            {
                vm_cSelectedItem = this.IpCamListView.SelectedItems[0].Clone() as ListViewItem;
            }
        }
        [System.MTAThread]
        private void m_S_LoadingEnd()
        {
            this.m_S_SetProgressBarVisibleState(false);
        }
        #endregion

        #region waiting

        /// <summary>
        /// Holds the milliseconds waited, the total wait and the finish case. It is a struct boxed
        /// in timer_wait.Tag, so code that changes a field has to unbox it, change it and store it
        /// back in Tag for the change to last.
        /// </summary>
        private struct timer_wait_tag
        {
            public int vm_nWaited_ms;
            public int vm_nWaitTotal_ms;
            public string vm_sFinnishCase;
        }
        /// <summary>
        /// Disables the fixed control list, stops the player, shows the bar and starts timer_wait
        /// with its tag. The finish case should be one of the strings m_S_WaitingFinnish handles,
        /// "select wireless page 3" or "submit Lan page 2".
        /// </summary>
        private void m_S_Waiting(int vm_nWait_ms, string vm_sFinnishCase)
        {
            this.m_S_SetControlObjEnableState(false);
            this.axPLCamV.Stop();

            this.m_S_SetProgressBarVisibleState(true);

            timer_wait_tag vl_tTimerWaitTag = new timer_wait_tag();
            vl_tTimerWaitTag.vm_nWaited_ms = 0; //有執行過一次但沒用到，也為了避免 initial 的數值為 random 的情形所以有執行
            vl_tTimerWaitTag.vm_nWaitTotal_ms = vm_nWait_ms;
            vl_tTimerWaitTag.vm_sFinnishCase = vm_sFinnishCase;
            this.timer_wait.Tag = vl_tTimerWaitTag;

            this.timer_wait.Enabled = true;
        }
        /// <summary>
        /// 不要在工作線程使用
        /// </summary>
        /// <param name="vm_sFinnishCase"></param>
        private void m_S_WaitingFinnish(string vm_sFinnishCase)
        {
            // Each case switches the page, stops timer_wait, re-enables the controls and hides the
            // bar. A string that matches no case does nothing here, so the timer keeps running and
            // the controls stay disabled.
            switch (vm_sFinnishCase)
            {
                #region select "Wireless Setting" page
                case "select wireless page 3":
                    this.tabControl_Sub.SelectedTab = this.tabPage_WIRELESS3;
                    this.timer_wait.Enabled = false;
                    // All controls are re-enabled first, and m_S_StatusManagerUI_SetEnableByStatus
                    // then narrows them to what the Wireless3 status allows, so these two calls
                    // must stay in this order.
                    m_S_SetControlObjEnableState(true);
                    m_S_SetProgressBarVisibleState(false);
                    vm_cStatusManager.m_S_SetPageWireless3();
                    m_S_StatusManagerUI_SetEnableByStatus();
                    //Show unplug message.
                    MethodInvoker vl_Do = delegate()
                    {
                        this.Enabled = false;
                        MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Please_unplug_the_cameras_LAN_cable_to_enable_the_WLAN").vm_sText, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Enabled = true;
                    };
                    // Called on the UI thread, Invoke runs the delegate at once, so the unplug
                    // warning appears as soon as page 3 is shown.
                    this.Invoke(vl_Do);
                    break;
                #endregion

                #region submit LAN page 2
                case "submit Lan page 2":
                    this.tabControl_Sub.SelectedTab = this.tabPage_Sub;
                    this.timer_wait.Enabled = false;

                    // Returns to the main subpage and starts a fresh search after the LAN changes,
                    // with the search wait counter reset to zero beforehand.
                    vm_nSearchWaitTimeSec = 0;
                    m_S_SetControlObjEnableState(true);
                    m_S_SetProgressBarVisibleState(false);
                    m_S_RunSearch();
                    break;
                    #endregion
            }
        }
        #endregion

        #region Abstraction Layer
        private HttpConnectPrepareData m_F_t_HttpConnectPrepare_InterfaceUpdate(string m_sMac, string m_user, string m_password)
        {
            return MC.m_F_s_HttpConnectPrepare(m_sMac, m_user, m_password);
        }
        /// <summary>
        /// Flips m_bSkipResponse before the call, so MC.m_F_t_CgiCommand gets true when a response
        /// is wanted. For example, the default false is passed as true. The timeout defaults to
        /// 7000.
        /// </summary>
        private httpResponse m_F_t_CgiCommand_InterfaceUpdate(string m_ssProtocol, string m_sIp, int m_nPort, string m_scmd, string m_sUser, string m_sPw, int m_nTimeout = 7000, bool m_bSkipResponse = false)
        {
            return MC.m_F_t_CgiCommand(m_ssProtocol, m_sIp, m_nPort, m_scmd, m_sUser, m_sPw, m_nTimeout, !m_bSkipResponse);
        }
        #endregion
    }
}
