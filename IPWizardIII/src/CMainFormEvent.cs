/*
 * Handles the main form's events for the wireless setup pages, the camera viewer, input-field
 * colors and batch operations on checked cameras. Loaded wireless settings in vm_tNetwork_Wireless
 * seed the Type, Channel and key combo boxes, and the submit handler turns the same combo indexes
 * back into one config.cgi update query. Background workers report fixed progress codes that their
 * ProgressChanged handlers map to progress-bar values or page steps on the form's thread. Page
 * changes follow one order: a vm_cStatusManager call sets the status, then
 * m_S_StatusManagerUI_SetEnableByStatus applies it to the controls. Code that returns to the
 * search list sets vm_nSearchWaitTimeSec before calling m_S_RunSearch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using IP_Wizard_III.Tool;

namespace IP_Wizard_III
{
	public partial class CMainForm
	{
		#region Wireless
		
		/// <summary>
		/// Validates the wireless form, asks the user to confirm a summary, then posts every
		/// setting in one request. sMessageBox (the summary shown to the user) and sCgiUpdate (the
		/// query sent) are built side by side, so a new setting has to be added to both. The
		/// request goes through m_F_t_CgiCommand_InterfaceUpdate to the address held in
		/// vm_tWirelessPage, with a 7000 ms timeout. Any early return leaves the camera unchanged.
		/// </summary>
		private void button_WIRELESS2Submit_Click(object sender, EventArgs e)
		{
			// Clears the error colors left by an earlier failed submit, so only fields that fail
			// this time are marked.
			SetWIRELESS2TextBoxNormalColor();						

			// The address fields are checked only for a static IP. In DHCP mode they are neither
			// validated nor sent.
			if (radioButton_Static_IP__WIRELESS2.Checked)
			{
				#region Check Input Data
				// Every field is checked before returning, so all bad fields are marked at once
				// rather than one per attempt.
				bool bIPAddressErrorFlag = false;                
                
				if (!ValidChecker.m_F_bIsValidIp(ipAddressControl_IP_Address__WIRELESS2.Text, false))
				{                    
                    MethodInvoker methodInvokerDelegate = delegate
                    {
                        ipAddressControl_IP_Address__WIRELESS2.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                        ipAddressControl_IP_Address__WIRELESS2.ForeColor = Customization.vg_sPasswordErrorTextColor;						
                    };
					// Invoke runs the delegate on the form's thread. When called from that thread
					// it runs right away.
					this.Invoke(methodInvokerDelegate);
					bIPAddressErrorFlag = true;
				}                

				if (!ValidChecker.m_F_bIsValidIp(ipAddressControl_Gateway__WIRELESS2.Text, false))
				{                    
                    MethodInvoker methodInvokerDelegate = delegate
                    {
                        ipAddressControl_Gateway__WIRELESS2.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                        ipAddressControl_Gateway__WIRELESS2.ForeColor = Customization.vg_sPasswordErrorTextColor;					
                    };
					this.Invoke(methodInvokerDelegate);
					bIPAddressErrorFlag = true;
				}

				if (!ValidChecker.m_F_bIsValidSubnetMask(ipAddressControl_Subnet_Mask__WIRELESS2.Text))
				{                    
                    MethodInvoker methodInvokerDelegate = delegate
                    {
                        ipAddressControl_Subnet_Mask__WIRELESS2.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                        ipAddressControl_Subnet_Mask__WIRELESS2.ForeColor = Customization.vg_sPasswordErrorTextColor;
                    };
					this.Invoke(methodInvokerDelegate);
					bIPAddressErrorFlag = true;
				}
				// The form is disabled while the error box is open and enabled again after it
				// closes. The handler then returns, so nothing is sent.
				if (bIPAddressErrorFlag)
				{
                    MethodInvoker methodInvokerDelegate = delegate
                    {
                        this.Enabled = false;	//BackgroundWorkerDone		

                        MB.m_S_Error(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_The_data_is_invalid").vm_sText);

                        this.Enabled = true;	//BackgroundWorkerDone				
                    };
                    this.Invoke(methodInvokerDelegate);
					return;
				}

				// SubItems[1] of the selected row is passed as the MAC together with the new IP to
				// the duplicate-address check.
				string sMac = vm_cSelectedItem.SubItems[1].Text;
				string sIpToSetting = ipAddressControl_IP_Address__WIRELESS2.Text;

				bool bHasSameIp = GB.vg_cBrowsePacketManager.vm_cIpCamInfo.m_F_bHasSameIp(sIpToSetting, sMac);                

				// A clash only warns. Answering Yes keeps the address and goes on to the
				// confirmation step.
				if (bHasSameIp)
				{                    
                    MethodInvoker methodInvokerDelegate = delegate
                    {
                        this.Enabled = false;
                    };
					this.Invoke(methodInvokerDelegate);	
                    
                    DialogResult result = MB.m_S_Warning(vm_cText.m_F_s_GetText("messagebox_IP_Address_title").vm_sText, vm_cText.m_F_s_GetText("messageboxYesOrNo_IP_address_is_in_used").vm_sText, MessageBoxButtons.YesNo);
                    methodInvokerDelegate = delegate
                    {
                        this.Enabled = true;
                    };
                    this.Invoke(methodInvokerDelegate);
					
                    if (result == DialogResult.No)
					{
						return;
					}
				}
				#endregion Check Input Data
			}            
            
            string sMessageBox = "";

            string sCgiUpdate = "cgi-bin/admin/config.cgi?action=update";
            sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_SSID").vm_sText + textBox_SSID.Text + "\n";
            sCgiUpdate += "&Network.Wireless.ESSID=" + Httper.m_F_s_UrlStrEncoder(textBox_SSID.Text);

            sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Type").vm_sText + comboBox_Type.Text + "\n";
			// Type index 0 maps to managed and index 1 to ad-hoc. Any other index adds no Mode
			// parameter.
			if (comboBox_Type.SelectedIndex == 0)
			{
				sCgiUpdate += "&Network.Wireless.Mode=managed";
			}
			else if (comboBox_Type.SelectedIndex == 1)
			{
				sCgiUpdate += "&Network.Wireless.Mode=ad-hoc";
			}

			sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Channel").vm_sText + comboBox_Channel.Text + "\n";
			sCgiUpdate += "&Network.Wireless.Channel=";	//參考狀態
			// Index 0 is the Auto entry. For any other entry the index itself is sent as the
			// channel number, so index 6 becomes Channel=6. This relies on the list holding Auto
			// followed by channels 1, 2, 3 in order, the same rule m_S_WirelessTypeChange uses
			// when it selects the stored channel.
			if (comboBox_Channel.SelectedIndex == 0)	//Auto
			{
				sCgiUpdate += "auto";
			}
			else
			{
                sCgiUpdate += comboBox_Channel.SelectedIndex.ToString();	//注意Combobox先textchange才change index！							
			}

            sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Security_Mode").vm_sText + comboBox_Security_Mode.Text + "\n";
            sCgiUpdate += "&Network.Wireless.SecurityMode=";
			// This switch keeps the same index order that m_S_ChangeSecurityModeWirelessPage uses
			// when it fills the page: 0 none, 1 WEP, 2 WPA.
			switch (comboBox_Security_Mode.SelectedIndex)
			{
				case 0://none
					sCgiUpdate += "none";
					break;
				case 1://WEP
					sCgiUpdate += "wep";
					break;
				case 2://WPA
					sCgiUpdate += "wpa-psk";
					break;
			}

			// The shared combo box holds the WPA mode here. Its items were filled as AES then
			// TKIP, so index 0 maps to AES and index 1 to TKIP.
			if (comboBox_Security_Mode.SelectedIndex == 2)
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_WPA_Mode").vm_sText;
				sMessageBox += comboBox_Authentication_OR_WPA_Mode.Text;
				sMessageBox += "\n";
				if (comboBox_Authentication_OR_WPA_Mode.SelectedIndex == 0)
				{
					sCgiUpdate += "&Network.Wireless.W0.SecurityMode=AES";
				}
				else if (comboBox_Authentication_OR_WPA_Mode.SelectedIndex == 1)
				{
					sCgiUpdate += "&Network.Wireless.W0.SecurityMode=TKIP";
				}
			}

			// In WEP mode the same combo box holds the authentication type, filled as Open then
			// Shared.
			if (comboBox_Security_Mode.SelectedIndex == 1)
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Authentication").vm_sText;
				sMessageBox += comboBox_Authentication_OR_WPA_Mode.Text;
				sMessageBox += "\n";
				if (comboBox_Authentication_OR_WPA_Mode.SelectedIndex == 0)
				{
					sCgiUpdate += "&Network.Wireless.WEP.Authentication=open";
				}
				else if (comboBox_Authentication_OR_WPA_Mode.SelectedIndex == 1)
				{
					sCgiUpdate += "&Network.Wireless.WEP.Authentication=shared";
				}
			}

			if (comboBox_Security_Mode.SelectedIndex == 1)//WEP
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_WEP_Default_Key").vm_sText + comboBox_Key.Text + "\n";
				// The key combo box is zero-based but the device's key slots start at 1. Index 0
				// sends ActiveKey=1, and the key text below goes to the matching WEP.Key1
				// parameter.
				sCgiUpdate += "&Network.Wireless.WEP.ActiveKey=" + (comboBox_Key.SelectedIndex + 1).ToString();
			}

			if (comboBox_Security_Mode.SelectedIndex == 1)
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_WEP_Key").vm_sText;
				sMessageBox += textBox_Key.Text;
				sMessageBox += "\n";
				sCgiUpdate += "&Network.Wireless.WEP.Key" + (comboBox_Key.SelectedIndex + 1).ToString() + "=" + Httper.m_F_s_UrlStrEncoder(textBox_Key.Text);
			}

			if (comboBox_Security_Mode.SelectedIndex == 2)//WPA
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_WPA_Key").vm_sText;
				sMessageBox += textBox_Key.Text;
				sCgiUpdate += "&Network.Wireless.W0.Key=" + Httper.m_F_s_UrlStrEncoder(textBox_Key.Text);
				sMessageBox += "\n";
			}

			sMessageBox += "\n";
            sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_DHCP").vm_sText;
			// DHCP sends BootProto=dhcp alone. Static sends BootProto=none plus the three manual
			// address values that were validated above.
			if (radioButton_DHCP_IP__WIRELESS2.Checked)
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_ON").vm_sText + "\n";
				sCgiUpdate += "&Network.Interface.I1.Link.BootProto=dhcp";
			}
			else
			{
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_OFF").vm_sText + "\n";
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_IP_Address").vm_sText + ipAddressControl_IP_Address__WIRELESS2.Text + "\n";
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Subnet_Mask").vm_sText + ipAddressControl_Subnet_Mask__WIRELESS2.Text + "\n";
                sMessageBox += vm_cText.m_F_s_GetText("messageboxYesOrNo_Gateway").vm_sText + ipAddressControl_Gateway__WIRELESS2.Text + "\n";

				sCgiUpdate += "&Network.Interface.I1.Link.BootProto=none";
				sCgiUpdate += "&Network.Interface.I1.Manual.IPAddress=" + ipAddressControl_IP_Address__WIRELESS2.Text;
				sCgiUpdate += "&Network.Interface.I1.Manual.SubnetMask=" + ipAddressControl_Subnet_Mask__WIRELESS2.Text;
				sCgiUpdate += "&Network.Interface.I1.Manual.DefaultRouter=" + ipAddressControl_Gateway__WIRELESS2.Text;
			}

            //Interface mode
			if (radioButton_Auto_WIRELESS2.Checked)
			{
				sCgiUpdate += "&Network.InterfaceSelectMode=auto";
			}
			else
			{
				MethodInvoker methodInvokerDelegate = delegate
				{
					this.Enabled = false;	//BackgroundWorkerDone						
					MB.m_S_Warning("Warning", "Please set the \"Interface Mode\" to \"Auto\" mode.");
					this.Enabled = true;	//BackgroundWorkerDone  
				};
				this.Invoke(methodInvokerDelegate);	
									
				return;
			}

            MethodInvoker methodInvokerDelegateStart = delegate
            {
                this.Enabled = false;
            };
            this.Invoke(methodInvokerDelegateStart);
            
            // The query is sent only if the user presses OK. Cancel or closing the box returns
            // with nothing changed.
            DialogResult tConfirmResult = MessageBox.Show(sMessageBox, vm_cText.m_F_s_GetText("messageboxYesOrNo_WLAN_Setting").vm_sText, MessageBoxButtons.OKCancel);

            MethodInvoker methodInvokerDelegateEnd = delegate
            {
                this.Enabled = true;
            };
            this.Invoke(methodInvokerDelegateEnd);
			if (tConfirmResult != DialogResult.OK)
			{
				return;
			}

			string sCase = "select wireless page 3";
			// Starts the wait tracked by timer_wait for this case string. The same string is
			// passed to m_S_WaitingFinnish on failure, and timer_wait_Tick finishes the wait when
			// its time runs out.
			m_S_Waiting(35000, sCase);//wait wireless接上去

			#region UpdateWireless            
			#region Httpost_cgi_Update
            string sHttpProtocol = vm_tWirelessPage.vm_sProtocol;
			int nHttpPort = vm_tWirelessPage.vm_nPort;
			string sCheckedIp = vm_tWirelessPage.vm_sIp;			//這次user選的IP
			string sUser = textBox_UserName.Text;
			string sPassword = textBox_Password.Text;
			int nTimeOutMs = 7000;

			httpResponse tResponse = m_F_t_CgiCommand_InterfaceUpdate(sHttpProtocol, sCheckedIp, nHttpPort, sCgiUpdate, sUser, sPassword, nTimeOutMs , true);
            // Any status other than "OK", such as a timeout, ends the wait early and shows the
            // connect-fail message.
            if (tResponse.vm_sStatus != "OK")
			{
				m_S_WaitingFinnish(sCase);

                MethodInvoker methodInvokerDelegate = delegate
                {
                    this.Enabled = false;	//BackgroundWorkerDone

                    MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Connect_fail").vm_sText, vm_cText.m_F_s_GetText("messagebox_Timeout").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    this.Enabled = true;	//BackgroundWorkerDone
                };
                this.Invoke(methodInvokerDelegate);		

				return;
			}
			#endregion
            #region GetMACandWdata
			// The wireless MAC shown here becomes the target that button_TEST_Click searches for.
			TextBox_WireLessMac.Text = vm_tNetwork_Wireless.WireLessMac;
			#endregion
            #endregion
        }		

		private void comboBox_Security_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_S_ChangeSecurityModeWirelessPage();            
		}

        /// <summary>
        /// Changes the key controls to match the selected security mode. Items in the shared combo
        /// box are refilled in the index order that the submit handler maps, so reordering them
        /// here means changing the mapping there too. Each mode change resets the sub-mode to index
        /// 0.
        /// </summary>
        private void m_S_ChangeSecurityModeWirelessPage()
        {
            switch (comboBox_Security_Mode.SelectedIndex)
            {
                case 0://none
                    {
                        label_Key_Explain.Text = "";
                        label_Authentication_OR_WPA_Mode.Visible = false;
                        comboBox_Authentication_OR_WPA_Mode.Visible = false;
                        label_Key.Visible = false;
                        comboBox_Key.Visible = false;
                        textBox_Key.Visible = false;
                        label_Key_Explain.Visible = false;
                        break;
                    }
                // The stored ActiveKey is one-based, so "1" selects index 0. A non-numeric value
                // makes Convert.ToInt32 throw, and a value outside the list makes the
                // SelectedIndex setter throw.
                case 1://WEP
                    {
                        label_Authentication_OR_WPA_Mode.Text = vm_cText.m_F_s_GetText("label_Authentication_OR_WPA_Mode_Authentication").vm_sText;
                        
                        label_Key.Text = vm_cText.m_F_s_GetText("label_Key_WEP_Key").vm_sText;
                        label_Key_Explain.Text = vm_cText.m_F_s_GetText("label_Key_Explain_1").vm_sText;

                        comboBox_Authentication_OR_WPA_Mode.Items.Clear();
                        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_Open_System").vm_sText);
                        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Security_Mode_Shared_key").vm_sText);
                        comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 0;
                        textBox_Key.PasswordChar = '*';
                        comboBox_Key.SelectedIndex = Convert.ToInt32(vm_tNetwork_Wireless.WEP_ActiveKey) - 1;
                        
                        
                        label_Authentication_OR_WPA_Mode.Visible = true;
                        comboBox_Authentication_OR_WPA_Mode.Visible = true;
                        label_Key.Visible = true;
                        comboBox_Key.Visible = true;
                        textBox_Key.Visible = true;
                        // The key box is moved and resized from the text table, using the layout
                        // that leaves room for the key-number combo box.
                        textBox_Key.Location = vm_cText.m_F_s_GetText("textBox_Key_with_comboBox_Key").vm_cLocaton;
                        textBox_Key.Size = vm_cText.m_F_s_GetText("textBox_Key_with_comboBox_Key").vm_cSize;
                        label_Key_Explain.Visible = true;
                        break;
                    }
                case 2://WPA
                    {
                        label_Authentication_OR_WPA_Mode.Text = vm_cText.m_F_s_GetText("label_Authentication_OR_WPA_Mode_WPA_Mode").vm_sText;
                        label_Key.Text = vm_cText.m_F_s_GetText("label_Key_WPA_Key").vm_sText;
                        label_Key_Explain.Text = vm_cText.m_F_s_GetText("label_Key_Explain_2").vm_sText;
                        comboBox_Authentication_OR_WPA_Mode.Items.Clear();
                        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Authentication_OR_WPA_Mode_AES_CCMP").vm_sText);
                        comboBox_Authentication_OR_WPA_Mode.Items.Add(vm_cText.m_F_s_GetText("comboBox_Authentication_OR_WPA_Mode_TKIP").vm_sText);
                        comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 0;
                        textBox_Key.PasswordChar = '*';

                        label_Authentication_OR_WPA_Mode.Visible = true;
                        comboBox_Authentication_OR_WPA_Mode.Visible = true;
                        label_Key.Visible = true;
                        // WPA has a single key, so the key-number combo box is hidden and the key
                        // box takes the wider layout.
                        comboBox_Key.Visible = false;
                        textBox_Key.Visible = true;

                        textBox_Key.Location = vm_cText.m_F_s_GetText("textBox_Key_without_comboBox_Key").vm_cLocaton;
                        textBox_Key.Size = vm_cText.m_F_s_GetText("textBox_Key_without_comboBox_Key").vm_cSize;
                        label_Key_Explain.Visible = true;
                        break;
                    }
                // An index with no case, such as -1 when nothing is selected, only clears the
                // explanation and leaves the controls as they were.
                default:
                    {
                        label_Key_Explain.Text = "";
                        break;
                    }
            }           
        }

		private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_S_WirelessTypeChange();
		}

        /// <summary>
        /// Keeps the Channel box in step with Type. Managed, or no selection, forces Auto and locks
        /// the Channel box. Ad-hoc selects the stored channel and unlocks it. Setting
        /// comboBox_Type.SelectedIndex from -1 to 0 raises SelectedIndexChanged again; that call
        /// lands in case 0, sets the same index and stops, because setting an unchanged index
        /// raises no event.
        /// </summary>
        private void m_S_WirelessTypeChange()
        {
            switch (comboBox_Type.SelectedIndex)
            {
                case -1:
                case 0:
                    {
                        comboBox_Type.SelectedIndex = 0;
                        comboBox_Channel.SelectedIndex = 0;
                        comboBox_Channel.Enabled = false;
                        break;
                    }
                case 1:
                    {
                        comboBox_Type.SelectedIndex = 1;
                        // The stored channel string is used directly as the combo index: "auto"
                        // gives 0 and "11" gives index 11. This is the reverse of the submit
                        // handler's index-as-channel rule.
                        switch (vm_tNetwork_Wireless.Channel)
                        {
                            case "auto":
                                {
                                    comboBox_Channel.SelectedIndex = 0;
                                    break;
                                }
                            default:
                                {
                                    int nChannelIndex = Convert.ToInt32(vm_tNetwork_Wireless.Channel);
                                    comboBox_Channel.SelectedIndex = nChannelIndex;
                                    break;
                                }
                        }
                        comboBox_Channel.Enabled = true;
                        break;
                    }
            }            
        }
        #region timer_wait
        //伺服器有限時間計時
		private void timer_wait_Tick(object sender, EventArgs e)
		{
			// Each tick adds one interval to the waited time. With a 500 ms interval and a 35000
			// ms total, the 35th tick reaches 17500 ms, which is 50 percent. The 70th tick reaches
			// 35000 ms, which ends the wait.
			timer_wait_tag tag = (timer_wait_tag)timer_wait.Tag;

			tag.vm_nWaited_ms += timer_wait.Interval;

			float fpercent = (float)tag.vm_nWaited_ms / (float)tag.vm_nWaitTotal_ms;
			int nPercent = (int)(fpercent * 100.0f);

			// The percentage is capped at 100, because the last tick can overshoot the total and
			// the bar would reject a larger value.
			if (nPercent <= 100)
			{
				progressBar.Value = nPercent;
			}
			else
			{
				progressBar.Value = 100;
			}

			// Storing the tag back keeps the new count when timer_wait_tag is a value type, since
			// the cast then returns a copy.
			timer_wait.Tag = tag;

			if (tag.vm_nWaited_ms >= tag.vm_nWaitTotal_ms)
			{
				m_S_WaitingFinnish(tag.vm_sFinnishCase);
			}
		}
        #endregion timer_wait
		#endregion
        #region Stream2
		
		private void radioButton_DHCP_IP__WIRELESS2_CheckedChanged(object sender, EventArgs e)
		{
			m_S_DhcpOrStaticIp_ChangeObj_EnableOrDisable();
			SetWIRELESS2TextBoxNormalColor();
		}

		/// <summary>
		/// The three address fields are editable only while the Static radio button is checked.
		/// Both radio handlers call this, so the fields follow whichever button changed.
		/// </summary>
		private void m_S_DhcpOrStaticIp_ChangeObj_EnableOrDisable()
		{
			ipAddressControl_IP_Address__WIRELESS2.Enabled = radioButton_Static_IP__WIRELESS2.Checked;
			ipAddressControl_Subnet_Mask__WIRELESS2.Enabled = radioButton_Static_IP__WIRELESS2.Checked;
			ipAddressControl_Gateway__WIRELESS2.Enabled = radioButton_Static_IP__WIRELESS2.Checked;
		}
		#endregion

		/// <summary>
		/// Starts a search that looks for the MAC saved after a wireless submit. A new worker is
		/// created on every click. Test and Finish stay disabled here; nothing in this handler
		/// enables them again.
		/// </summary>
		private void button_TEST_Click(object sender, EventArgs e)
		{
			button_TEST.Enabled = false;
			button_Finish.Enabled = false;	//current item in use

			bw = new System.ComponentModel.BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.DoWork += new DoWorkEventHandler(m_S_Search);
			bw.ProgressChanged += new ProgressChangedEventHandler(m_S_ShowLoadBar);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

			// The wait time is set to 30 seconds before the worker starts, since the search runs
			// on that worker.
			vm_nSearchWaitTimeSec = 30;

			progressBar.Value = 0;
			progressBar.Visible = true;
			vm_bShowListItem = false;

			vm_tTestFindMac.vm_sTargetMac = TextBox_WireLessMac.Text;
			vm_tTestFindMac.vm_bExist = false;

			bw.RunWorkerAsync();
		}

		/// <summary>
		/// A successful wireless test returns to the list with no search wait. Otherwise the search
		/// waits 30 seconds. The test flag is cleared either way, so the next test starts false.
		/// </summary>
		private void button_Finish_Click(object sender, EventArgs e)
		{
			if (vm_bWirelessTestOK)
			{
				vm_nSearchWaitTimeSec = 0;	//back to IPwizard->have searched
			}
			else
			{
				vm_nSearchWaitTimeSec = 30;	//back to IPwizard->don't have searched	
			}
			vm_bWirelessTestOK = false;
			
			axPLCamV.Stop();
			
			m_S_RunSearch();
		}

		/// <summary>
		/// The closed flag is set before saving the configuration and calling
		/// GB.vg_cBonjour.m_S_DeleteBoujourIp.
		/// </summary>
		private void CMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			vg_bIpwizardClosed = true;
			m_S_SaveConfigData();
			GB.vg_cBonjour.m_S_DeleteBoujourIp();
		}

        #region Backgroundworker_View(Stream0)
		
		/// <summary>
		/// Runs on the worker thread. Each ReportProgress call reaches
		/// backgroundWorker_View_ProgressChanged on the form's thread, and the short sleeps give
		/// that thread time to handle each code before the next step.
		/// </summary>
		private void backgroundWorker_View_DoWork(object sender, DoWorkEventArgs e)
		{          
            axPLCamV.Stop();
            backgroundWorker_View.ReportProgress(20);
            Thread.Sleep(100);
			backgroundWorker_View.ReportProgress(21);
			Thread.Sleep(100);
			
			m_S_PasswordCheckAndGetConnectParameter();
			// If cancellation was requested during the password check, the viewer is not set up.
			// RunWorkerCompleted still runs and calls m_S_ViewEnd.
			if (backgroundWorker_View.CancellationPending)
			{
				return;
			}
			backgroundWorker_View.ReportProgress(40);
			Thread.Sleep(100);

			m_S_SetAxPLCamV();
		}

		private void backgroundWorker_View_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Codes 20 and 40 move the progress bar. Code 21 is not a percentage; it is used as a
			// signal to call m_S_ViewStart on the form's thread.
			switch (e.ProgressPercentage)
			{
				case 20:
                    {
                        progressBar.Value = 20;
                        break;
                    }
				case 21:
					{
						m_S_ViewStart();
						break;
					}
				case 40:
                    {
                        progressBar.Value = 40;
                        break;
                    }
			}
		}

		private void backgroundWorker_View_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			m_S_ViewEnd();
		}
		
		#endregion
        #region backgroundWorker_WireLess(Stream0)

        /// <summary>
        /// Reads MaxChannel from the loaded data to build page 1, then switches to that tab and
        /// sets the list columns for wireless mode. A null MaxChannel converts to 0, and
        /// non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private void m_S_showWirelessListHeader()       //清除
        {
            int nMaxChannel = Convert.ToInt32(vm_tNetwork_Wireless.MaxChannel);
            m_S_InitWirelessPage1(nMaxChannel);
            tabControl_Sub.SelectedTab = tabPage_WIRELESS1;

            m_S_InitColumnHeaderWirelessMode();
        }

        /// <summary>
        /// Copies the currently loaded wireless settings into one WirelessApItem for page 1.
        /// </summary>
        private void m_S_showWirelessPageBox1()     //加值
        {
            WirelessApItem vItem = new WirelessApItem();
            vItem.SSID = vm_tNetwork_Wireless.ESSID;
            vItem.MAC = vm_tNetwork_Wireless.BSSID;
            vItem.MODE = vm_tNetwork_Wireless.Mode;
            vItem.CHANNEL = vm_tNetwork_Wireless.Channel;
            vItem.ENCRYPTION = vm_tNetwork_Wireless.SecurityMode;
            m_S_ChangeWirelessPage1(vItem);
        }

        private void backgroundWorker_WireLess_DoWork(object sender, DoWorkEventArgs e)
        {
            // Code 25 makes the form thread show the loading state before m_S_WirelessLoadPage1
            // starts. It is the only code this method reports.
            backgroundWorker_WireLess.ReportProgress(25);
            Thread.Sleep(100);

            m_S_WirelessLoadPage1();       
        }

        private void backgroundWorker_WireLess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Code 50 puts the bar at 40. Code 95 builds the list header before code 96 adds rows,
            // and code 99 fills the page box last. Codes 97 and 98 are accepted and ignored.
            switch (e.ProgressPercentage)
            {
                case 25:
                    {
                        m_S_LoadingStart();
                        break;
                    }
                case 50:
                    {
                        progressBar.Value = 40;
                        break;
                    }
                case 75:
                    {
                        progressBar.Value = 75;
                        break;
                    }
                case 95:
                    {     
                        progressBar.Value = 95;
                        m_S_showWirelessListHeader();         
                        break;
                    }
                case 96:
                    {
                        // Each row is a clone of the item sent with the report. A ListViewItem
                        // can belong to only one ListView.
                        ListViewItem item = (ListViewItem)((ListViewItem)e.UserState).Clone();
                        IpCamListView.Items.Add(item);
                        break;
                    }
                case 97:
                    {
                        break;
                    }
                case 98:
                    {
                        break;
                    }
                case 99:
                    {
                        progressBar.Value = 99;
                        m_S_showWirelessPageBox1();         
                        break;
                    }
            }
        }

        /// <summary>
        /// Branches on the result string stored in vm_tBackgroundWorker_WireLessData.vm_sRet. Both
        /// failure cases end the view, show a message and go back to the search-mode status for the
        /// selected row. An unknown string shows a generic error and leaves the status unchanged.
        /// </summary>
        private void backgroundWorker_WireLess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (vm_tBackgroundWorker_WireLessData.vm_sRet)
            {
                case "Connect fail":
                    {
                        m_S_ViewEnd();

                        MethodInvoker methodInvokerDelegate = delegate
                        {
                            this.Enabled = false;	//BackgroundWorkerDone                    

                            MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Connect_fail").vm_sText, vm_cText.m_F_s_GetText("messagebox_Timeout").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);					

                            this.Enabled = true;	//BackgroundWorkerDone
                        };
                        this.Invoke(methodInvokerDelegate);	

                        vm_cStatusManager.m_S_SearchModeSelectItem(GetSelectedItemBrowsePacketManagerIndex());
                        m_S_StatusManagerUI_SetEnableByStatus();
                        break;
                    }
                // Besides the message, the password box is painted in the error colors, and they
                // stay until textBox_Password_TextChanged resets them.
                case "Password is incorrect":
                    {
                        m_S_ViewEnd();
                        MethodInvoker methodInvokerDelegate = delegate
                        {
                            this.Enabled = false;	//BackgroundWorkerDone

                            MessageBox.Show(vm_cText.m_F_s_GetText("messagebox_Password_is_incorrect").vm_sText, vm_cText.m_F_s_GetText("messagebox_Unauthorized").vm_sText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);					

                            this.Enabled = true;	//BackgroundWorkerDone
                        };
                        this.Invoke(methodInvokerDelegate);	
                        vm_cStatusManager.m_S_SearchModeSelectItem(GetSelectedItemBrowsePacketManagerIndex());
                        m_S_StatusManagerUI_SetEnableByStatus();
                        m_S_SetPasswordTextBoxColorError();
                        
                        break;
                    }
                case "OK":
                    {
                        m_S_LoadingEnd();
                        vm_cStatusManager.m_S_SetPageWireless1(false);
                        m_S_StatusManagerUI_SetEnableByStatus();
                        // Runs after the data is loaded, so the Type and Channel boxes show the
                        // stored mode and channel.
                        m_S_WirelessTypeChange();
                        break;
                    }
                default:
                    {
                        MethodInvoker methodInvokerDelegate = delegate
                        {
                            this.Enabled = false;	//BackgroundWorkerDone

                            MessageBox.Show("error:backgroundWorker_WireLess_RunWorkerCompleted");

                            this.Enabled = true;	//BackgroundWorkerDone
                        };
                        this.Invoke(methodInvokerDelegate);	                    
                        break;
                    }
            }
        }
        #endregion
        #region AxPLCamV
        //Connect
        private void axPLCamV_OnConnected(object sender, EventArgs e)
		{
            // Viewer events change the connection text only when exactly one row is selected. With
            // zero or several rows the event is ignored.
            if (IpCamListView.SelectedItems.Count != 1)
            {
                return;
            }
			textBox_Connection.Text = "Success";
			// vg_nViewState holds one of three strings: "Success", "Not_Connected" or
			// "Not_Connected_Fail".
			vg_nViewState = "Success";
		}

		//Disconnect
		private void axPLCamV_OnDisconnected(object sender, EventArgs e)
		{
			if (IpCamListView.SelectedItems.Count != 1)
			{
				return;
			}
			textBox_Connection.Text = "Not Connected";
			vg_nViewState = "Not_Connected";
		}

		//Fail
		private void axPLCamV_OnError(object sender, AxLorneTra._DPLCamVEvents_OnErrorEvent e)
		{
			if (IpCamListView.SelectedItems.Count != 1)
			{
				return;
			}
			textBox_Connection.Text = "Fail";
			vg_nViewState = "Not_Connected_Fail";
        }
        #endregion AxPLCamV
        #region Password Settint Color
        /// <summary>
        /// Invoke runs the color change on the form's thread, so worker code can call this as well.
        /// </summary>
        private void m_S_SetPasswordTextBoxColorDefault()
        {            
            this.Invoke((MethodInvoker)delegate           
            {
                textBox_Password.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
                textBox_Password.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            });
        }

        private void m_S_SetPasswordTextBoxColorError()
        {            
            this.Invoke((MethodInvoker)delegate            
            {
                textBox_Password.BackColor = Customization.vg_sPasswordErrorBackgroundColor;
                textBox_Password.ForeColor = Customization.vg_sPasswordErrorTextColor;
            });
        }


        /// <summary>
        /// Any edit to the password clears the error colors set after a rejected login.
        /// </summary>
        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {            
                m_S_SetPasswordTextBoxColorDefault();
        }

        private void CMainForm_Activated(object sender, EventArgs e)
        {

        }

        //Skin          
        private void backgroundWorker_skinShow_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void backgroundWorker_skinShow_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker_skinShow_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #endregion
        private void pictureBox_BrandLogo_Click(object sender, EventArgs e)
        {
            // Process.Start opens the configured brand URL with the system's default handler.
            Process.Start(Customization.vg_sBrandLogoUrl);
        }

        /// <summary>
        /// Reports at the start and again after vm_nWaitInterval milliseconds. Each report
        /// invalidates the form, so it is repainted once right away and once after the delay.
        /// </summary>
        private void backgroundWorker_interface_DoWork(object sender, DoWorkEventArgs e)
        {
            backgroundWorker_interface.ReportProgress(20);
            Thread.Sleep(vm_nWaitInterval);
            backgroundWorker_interface.ReportProgress(100);
        }

        private void backgroundWorker_interface_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Invalidate();
        }

        private void backgroundWorker_interface_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #region Clear Warning Text
        /// <summary>
        /// Each handler below returns its field to the normal colors as soon as its text changes,
        /// which removes the error marking left by validation.
        /// </summary>
        private void ipAddressControl_IP_Address_TextChanged(object sender, EventArgs e)
        {            
            ipAddressControl_IP_Address.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_IP_Address.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_Subnet_Mask_TextChanged(object sender, EventArgs e)
        {            
            ipAddressControl_Subnet_Mask.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_Subnet_Mask.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_Gateway_TextChanged(object sender, EventArgs e)
        {            
            ipAddressControl_Gateway.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_Gateway.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_DNS1_TextChanged(object sender, EventArgs e)
        {            
            ipAddressControl_DNS1.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_DNS1.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_DNS2_TextChanged(object sender, EventArgs e)
        {            
            ipAddressControl_DNS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_DNS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_IP_Address__WIRELESS2_TextChanged(object sender, EventArgs e)
        {
            ipAddressControl_IP_Address__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_IP_Address__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_Subnet_Mask__WIRELESS2_TextChanged(object sender, EventArgs e)
        {
            ipAddressControl_Subnet_Mask__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_Subnet_Mask__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        private void ipAddressControl_Gateway__WIRELESS2_TextChanged(object sender, EventArgs e)
        {
            ipAddressControl_Gateway__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            ipAddressControl_Gateway__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
        }

        /// <summary>
        /// This shares the Static/DHCP handling with radioButton_DHCP_IP__WIRELESS2_CheckedChanged,
        /// since checking one button unchecks the other.
        /// </summary>
        private void radioButton_Static_IP__WIRELESS2_CheckedChanged(object sender, EventArgs e)
        {
            m_S_DhcpOrStaticIp_ChangeObj_EnableOrDisable();
            SetWIRELESS2TextBoxNormalColor();
        }

        
        #endregion

        #region Batch
        /// <summary>
        /// The firmware, backup and restore radio buttons are tested in turn. If none of them is
        /// checked, the factory-default page is chosen.
        /// </summary>
        private void button_Next__BATCH_Click(object sender, EventArgs e)
        {
            if (radioButton_Batch_Firmware_Upgrade__BATCH.Checked)
            {
                vm_cStatusManager.m_S_SetPageBatchFirmware();
                tabControl_Sub.SelectedTab = tabPage_BATCH_FIRMWARE;
            }
            else if (radioButton_Batch_Backup_Setting__BATCH.Checked)
            {
                vm_cStatusManager.m_S_SetPageBatchBackup();
                tabControl_Sub.SelectedTab = tabPage_BATCH_BACKUP;
            }
            else if (radioButton_Batch_Restore_Setting__BATCH.Checked)
            {
                vm_cStatusManager.m_S_SetPageBatchRestore();
                tabControl_Sub.SelectedTab = tabPage_RESTORE;
            }
            else
            {
                vm_cStatusManager.m_S_SetPageBatchFactory();
                tabControl_Sub.SelectedTab = tabPage_FACTORY;
            }
            m_S_StatusManagerUI_SetEnableByStatus();
        }

        /// <summary>
        /// Leaves batch mode: the list goes back to the search columns through a new search.
        /// </summary>
        private void button_Back__BATCH_Click(object sender, EventArgs e)
        {
            tabControl_Sub.SelectedTab = tabPage_Sub;
            vm_nSearchWaitTimeSec = 0;
            m_S_RunSearch();
        }

        /// <summary>
        /// All five batch sub-pages return here the same way: set the batch status, apply it to the
        /// controls, then show the batch tab.
        /// </summary>
        private void m_S_BackToBatchPage()
        {
            vm_cStatusManager.m_S_SetPageBatch();
            m_S_StatusManagerUI_SetEnableByStatus();
            tabControl_Sub.SelectedTab = tabPage_BATCH;
        }

        private void button_Back__BATCH_FIRMWARE_Click(object sender, EventArgs e)
        {
            m_S_BackToBatchPage();
        }

        private void button_Back__BATCH_BACKUP_Click(object sender, EventArgs e)
        {
            m_S_BackToBatchPage();
        }

        private void button_Back__BATCH_RESTORE_Click(object sender, EventArgs e)
        {
            m_S_BackToBatchPage();
        }

        private void button_Back__BATCH_FACTORY_Click(object sender, EventArgs e)
        {
            m_S_BackToBatchPage();
        }

        private void button_Back__BATCH_DONE_Click(object sender, EventArgs e)
        {
            m_S_BackToBatchPage();
        }

        /// <summary>
        /// Stops the viewer and goes back to the list with a search that does not wait.
        /// </summary>
        private void button_Finish__BATCH_DONE_Click(object sender, EventArgs e)
        {
            axPLCamV.Stop();
            vm_nSearchWaitTimeSec = 0;
            m_S_RunSearch();
        }

        private void button_Browse__BATCH_FIRMWARE_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog vm_cDialog = new OpenFileDialog())
            {
                if (vm_cDialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_Path__BATCH_FIRMWARE.Text = vm_cDialog.FileName;
                }
            }
        }

        private void button_Browse__BATCH_BACKUP_Click(object sender, EventArgs e)
        {
            m_S_BrowseFolder(textBox_Path__BATCH_BACKUP);
        }

        private void button_Browse__BATCH_RESTORE_Click(object sender, EventArgs e)
        {
            m_S_BrowseFolder(textBox_Path__BATCH_RESTORE);
        }

        /// <summary>
        /// The dialog opens at the folder already in the text box. The box is changed only when the
        /// user presses OK, so Cancel keeps the old path.
        /// </summary>
        private void m_S_BrowseFolder(TextBox vm_cPathTextBox)
        {
            using (FolderBrowserDialog vm_cDialog = new FolderBrowserDialog())
            {
                vm_cDialog.SelectedPath = vm_cPathTextBox.Text;
                if (vm_cDialog.ShowDialog(this) == DialogResult.OK)
                {
                    vm_cPathTextBox.Text = vm_cDialog.SelectedPath;
                }
            }
        }

        private void button_Apply__BATCH_FIRMWARE_Click(object sender, EventArgs e)
        {
            string vm_sPath = textBox_Path__BATCH_FIRMWARE.Text;
            // Every checked camera gets the same firmware file, so the per-camera path function
            // ignores the MAC.
            m_S_BatchApply(vm_sPath, vm_sMac => vm_sPath,
                d => Httper.m_F_t_FirmwareUpgrade(d.vm_sProtocol, d.vm_sIp, d.vm_nPort, d.vm_sUser, d.vm_sPassword, d.vm_sPath));
        }

        private void button_Apply__BATCH_BACKUP_Click(object sender, EventArgs e)
        {
            string vm_sPath = textBox_Path__BATCH_BACKUP.Text;
            // Backup and restore both name one file per camera from its MAC, so a restore reads
            // the file that a backup to the same folder wrote.
            m_S_BatchApply(vm_sPath, vm_sMac => m_F_s_BackupFilePath(vm_sPath, vm_sMac),
                d => Httper.m_F_t_Backup(d.vm_sProtocol, d.vm_sIp, d.vm_nPort, d.vm_sUser, d.vm_sPassword, d.vm_sPath));
        }

        private void button_Apply__BATCH_RESTORE_Click(object sender, EventArgs e)
        {
            string vm_sPath = textBox_Path__BATCH_RESTORE.Text;
            m_S_BatchApply(vm_sPath, vm_sMac => m_F_s_BackupFilePath(vm_sPath, vm_sMac),
                d => Httper.m_F_t_Restore(d.vm_sProtocol, d.vm_sIp, d.vm_nPort, d.vm_sUser, d.vm_sPassword, d.vm_sPath));
        }

        private void button_Apply__BATCH_FACTORY_Click(object sender, EventArgs e)
        {
            // A null path skips the empty-path check in m_S_BatchApply, because null is not equal
            // to "". Factory reset then needs only a checked row.
            m_S_BatchApply(null, vm_sMac => null,
                d => Httper.m_F_t_FactoryDefault(d.vm_sProtocol, d.vm_sIp, d.vm_nPort, d.vm_sUser, d.vm_sPassword));
        }

        /// <summary>
        /// Each camera's backup file in the chosen folder, named as label_NamingRule__BATCH_BACKUP
        /// says: Mac_Backup.bin.
        /// </summary>
        private static string m_F_s_BackupFilePath(string vm_sFolder, string vm_sMac)
        {
            // With folder D:\Cfg and MAC 0011AA this returns D:\Cfg\0011AA_Backup.bin.
            return System.IO.Path.Combine(vm_sFolder, vm_sMac + "_Backup.bin");
        }

        /// <summary>
        /// Collects the checked rows with the user name and password. A page that needs a path
        /// (vm_sPath not null) and has none, or no checked row, gets the invalid-data message and
        /// nothing is sent.
        /// </summary>
        private void m_S_BatchApply(string vm_sPath, Func<string, string> vm_fCameraPath, Func<BatchConnectData, httpResponse> vm_fSend)
        {
            BatchApply vm_tBatchApply = new BatchApply();
            vm_tBatchApply.vm_tListBatchConnectData = new System.Collections.Generic.List<BatchConnectData>();
            foreach (ListViewItem vm_cItem in IpCamListView.CheckedItems)
            {
                BatchConnectData vm_tData = new BatchConnectData();
                // The MAC comes from column 4 of the row. The row index is kept so the worker can
                // write this camera's result back into the same row.
                vm_tData.vm_sMac = vm_cItem.SubItems[4].Text;
                vm_tData.vm_sUser = textBox_UserName.Text;
                vm_tData.vm_sPassword = textBox_Password.Text;
                vm_tData.vm_sPath = vm_fCameraPath(vm_tData.vm_sMac);
                vm_tData.vm_nItemIndex = vm_cItem.Index;
                vm_tBatchApply.vm_tListBatchConnectData.Add(vm_tData);
            }
            // This check runs after the collection loop, so the path function has already run for
            // each checked row even when the data is then rejected.
            if (vm_sPath == "" || vm_tBatchApply.vm_tListBatchConnectData.Count == 0)
            {
                this.Enabled = false;
                MB.m_S_Error(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_The_data_is_invalid").vm_sText);
                this.Enabled = true;
                return;
            }
            // The loading status and progress bar are set on the form's thread before the worker
            // starts. m_S_BatchApplyRun sets the done state when it finishes.
            vm_cStatusManager.m_S_BatchLoadingStatus();
            m_S_StatusManagerUI_SetEnableByStatus();
            m_S_SetProgressBarVisibleState(true);
            Thread vm_cThread = new Thread(() => m_S_BatchApplyRun(vm_tBatchApply, vm_fSend));
            // As a background thread it does not keep the process running once the form's thread
            // ends.
            vm_cThread.IsBackground = true;
            vm_cThread.Start();
        }

        /// <summary>
        /// Runs on a worker thread: each camera is reached as the other jobs reach it (its own or
        /// its Bonjour address, after the login check), and its result goes into the row's status
        /// column. The done page then shows how many succeeded and failed.
        /// </summary>
        private void m_S_BatchApplyRun(BatchApply vm_tBatchApply, Func<BatchConnectData, httpResponse> vm_fSend)
        {
            System.Collections.Generic.List<BatchConnectData> vm_tList = vm_tBatchApply.vm_tListBatchConnectData;
            int vm_nSuccess = 0;
            // Cameras are handled one at a time, in the order they are checked. A camera that
            // fails does not stop the ones after it.
            for (int i = 0; i < vm_tList.Count; i++)
            {
                BatchConnectData vm_tData = vm_tList[i];
                HttpConnectPrepareData vm_tPrepare = MC.m_F_s_HttpConnectPrepare(vm_tData.vm_sMac, vm_tData.vm_sUser, vm_tData.vm_sPassword);
                // A failed connection check keeps its own status text, and the send is skipped.
                // When the check passes, the status is replaced by the send's result.
                vm_tData.vm_sStatus = vm_tPrepare.status;
                if (vm_tPrepare.status == "OK")
                {
                    vm_tData.vm_sProtocol = vm_tPrepare.vm_sProtocol;
                    vm_tData.vm_sIp = vm_tPrepare.vm_sIp;
                    vm_tData.vm_nPort = vm_tPrepare.vm_nPort;
                    vm_tData.vm_sStatus = vm_fSend(vm_tData).vm_sStatus;
                }
                if (vm_tData.vm_sStatus == "OK")
                {
                    vm_nSuccess++;
                }
                else if (vm_tData.vm_sStatus == "")
                {
                    vm_tData.vm_sStatus = "Fail";
                }
                // Storing the entry back keeps the changes when BatchConnectData is a value type,
                // since the loop variable is then a copy.
                vm_tList[i] = vm_tData;
                // A fresh local is used on each pass so the delegate gets this pass's count. With
                // three cameras the bar reads 33, then 66, then 100.
                int vm_nDone = i + 1;
                this.Invoke(new MethodInvoker(() =>
                {
                    IpCamListView.Items[vm_tData.vm_nItemIndex].SubItems[6].Text = vm_tData.vm_sStatus;
                    progressBar.Value = vm_nDone * 100 / vm_tList.Count;
                }));
            }
            // Failures are the total minus the successes. With three cameras and two "OK" results,
            // the page shows 2 and 1.
            this.Invoke(new MethodInvoker(() =>
            {
                label_SuccessCount_BATCH_DONE.Text = vm_nSuccess.ToString();
                label_FailCount_BATCH_DONE.Text = (vm_tList.Count - vm_nSuccess).ToString();
                m_S_SetProgressBarVisibleState(false);
                vm_cStatusManager.m_S_SetPageBatchDone();
                m_S_StatusManagerUI_SetEnableByStatus();
                tabControl_Sub.SelectedTab = tabPage_BATCH_DONE;
            }));
        }
        #endregion
	}
}
