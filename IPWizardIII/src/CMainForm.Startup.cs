/*
 * Startup and appearance setup for the main window: the Load handler reads the display scaling
 * ratio, applies the customization colours, layout and visibility, loads the language file, runs
 * the UI setup steps, sizes and centres the window, wires a BackgroundWorker for the camera
 * search, fills the network card list and then starts a first search. State is shared through the
 * static GB and Customization members and the form's vm_cText, so the order of calls in
 * CMainForm_Load matters: customization is read before it is applied, and the language file is
 * loaded before any text is set. The left menu buttons only forward to m_S_MenuButton_* methods.
 * Their EnabledChanged handlers ask vm_cText for a picture by button name and enabled state. The
 * card combo box uses GB.vg_bBoujourChangeLocker so that choosing a card while the list is being
 * filled does not move the Bonjour address a second time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XCoolForm;

namespace IP_Wizard_III
{
    public partial class CMainForm : XCoolForm.XCoolForm
    {
        #region 放大頻率調整
        /// <summary>
        /// 依照不同的大小設定Size
        /// </summary>
        /// <param name="vm_dDpiRadio">dpi 放大比例頻率q</param>
        private void m_S_SetDpiRadioToObjFontSize(float vm_dDpiRadio)
        {
            // Each control's font is rebuilt as regular Arial at its current size times the ratio,
            // so any family or style set in the designer is replaced. For example, 9 pt with a
            // ratio of 1.25 becomes 11.25 pt. The new size is based on the current font, so a
            // second call compounds: 9 pt would become 11.25 pt and then about 14.06 pt. Only the
            // controls listed here are scaled.
            textBox_Model_Name.Font = new Font("Arial", textBox_Model_Name.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Network.Font = new Font("Arial", textBox_Network.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DHCP.Font = new Font("Arial", textBox_DHCP.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Wifi.Font = new Font("Arial", textBox_Wifi.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Connection.Font = new Font("Arial", textBox_Connection.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Device_ID_for_DIPS.Font = new Font("Arial", textBox_Device_ID_for_DIPS.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_IP_Address.Font = new Font("Arial", ipAddressControl_IP_Address.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_Subnet_Mask.Font = new Font("Arial", ipAddressControl_Subnet_Mask.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_Gateway.Font = new Font("Arial", ipAddressControl_Gateway.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_DNS1.Font = new Font("Arial", ipAddressControl_DNS1.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_DNS2.Font = new Font("Arial", ipAddressControl_DNS2.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_UserName__LAN.Font = new Font("Arial", textBox_UserName__LAN.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_New_Password__LAN.Font = new Font("Arial", textBox_New_Password__LAN.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Confirm_Password__LAN.Font = new Font("Arial", textBox_Confirm_Password__LAN.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_SSID.Font = new Font("Arial", textBox_SSID.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_BSSID.Font = new Font("Arial", textBox_BSSID.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox_Type.Font = new Font("Arial", comboBox_Type.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox_Channel.Font = new Font("Arial", comboBox_Channel.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox_Security_Mode.Font = new Font("Arial", comboBox_Security_Mode.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox_Authentication_OR_WPA_Mode.Font = new Font("Arial", comboBox_Authentication_OR_WPA_Mode.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox_Key.Font = new Font("Arial", comboBox_Key.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Key.Font = new Font("Arial", textBox_Key.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_IP_Address__WIRELESS2.Font = new Font("Arial", ipAddressControl_IP_Address__WIRELESS2.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_Subnet_Mask__WIRELESS2.Font = new Font("Arial", ipAddressControl_Subnet_Mask__WIRELESS2.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressControl_Gateway__WIRELESS2.Font = new Font("Arial", ipAddressControl_Gateway__WIRELESS2.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TextBox_WireLessMac.Font = new Font("Arial", TextBox_WireLessMac.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_UserName.Font = new Font("Arial", textBox_UserName.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_Password.Font = new Font("Arial", textBox_Password.Font.Size * vm_dDpiRadio, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
        #endregion

        /// <summary>
        /// Sets the window to the fixed size held in GB.vg_nFormWidth and GB.vg_nFormHeight and
        /// centres it on the primary monitor, then moves it higher when GB.SmallSize is set.
        /// </summary>
        private void m_S_FixSize()
        {
            //設定取得更精準之dpi值
            m_S_Set96dpiDataToObj();
            m_F_d_GetLanguageDpiRatio();
            int nScreenWidth, nScreenHeight;
            // The primary monitor size is used even if the window is on another monitor, so
            // centring is always relative to the primary screen.
            nScreenWidth = SystemInformation.PrimaryMonitorSize.Width;
            nScreenHeight = SystemInformation.PrimaryMonitorSize.Height;
            // The size must be set before the offsets are computed, because both offsets are read
            // back from this.Size.
            this.Size = new Size(GB.vg_nFormWidth, GB.vg_nFormHeight);
            // Integer division truncates. On a 1920x1080 screen with an 800x600 window, X =
            // (1920-800)/2 = 560 and Y = (1080-600)/2 = 240. A window larger than the screen gives
            // a negative offset.
            int nFormLocationX = (nScreenWidth - this.Size.Width) / 2;
            int nFormLocationY = (nScreenHeight - this.Size.Height) / 2;
            if (GB.SmallSize)
            {
                // Halving the vertical offset puts the window nearer the top edge. In the example
                // above, Y changes from 240 to 120, while X stays centred.
                nFormLocationY = nFormLocationY / 2;
            }
            Location = new Point(nFormLocationX, nFormLocationY);
        }

        /// <summary>
        /// Copies the static Customization values onto the controls: area background colours, label
        /// and input text colours, input backgrounds, which side the check marks are on, list view
        /// colours, default login text, icon and logo, and whether each camera info field is shown.
        /// It only reads the Customization fields, so Customization.m_S_ReadCustomizeParameter has
        /// to run first, as CMainForm_Load does.
        /// </summary>
        private void m_S_CustomizationSetting()
        {
            #region 個別配色
            // The tab pages and the two panels share one area background colour, so one
            // Customization value changes the look of every settings page at once.
            this.tabPage_Sub.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.tabPage_LAN1.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.tabPage_LAN2.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.tabPage_WIRELESS1.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.tabPage_WIRELESS2.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.tabPage_WIRELESS3.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.panel_User.BackColor = Customization.vg_sAreaBoxBackGroundColor;
            this.panel_Camera.BackColor = Customization.vg_sAreaBoxBackGroundColor;

            // Labels, radio buttons and the check box use the label text colour. Text boxes, IP
            // address controls and combo boxes use the separate input text colour set further
            // down.
            this.label_Camera.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Model_Name.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Network.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_DHCP.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Wifi.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Connection.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Connection.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_LAN.ForeColor = Customization.vg_sAreaBoxLebelTextColor;

            this.label_Network__LAN.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_Static_IP.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_DHCP_IP.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_IP_Address.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Subnet_Mask.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Gateway.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_DNS1.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_DNS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_User.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.checkBox_Change_Password.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_UserName__LAN.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_New_Password__LAN.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Confirm_Password__LAN.ForeColor = Customization.vg_sAreaBoxLebelTextColor;

            this.label_WLAN__WIRELESS1.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_SSID.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_BSSID.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Type.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Channel.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Security_Mode.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Authentication_OR_WPA_Mode.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Key.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Key_Explain.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_WLAN__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            
            this.label_Network__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_Static_IP__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_DHCP_IP__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_IP_Address__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Subnet_Mask__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Gateway__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Interface_Mode__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_Wired_only__WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.radioButton_Auto_WIRELESS2.ForeColor = Customization.vg_sAreaBoxLebelTextColor;

            this.label_MAC__WIRELESS3.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_UserName.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            this.label_Password.ForeColor = Customization.vg_sAreaBoxLebelTextColor;
            // The input fields get their own text colour, kept apart from the label colour so that
            // entered values can stand out from their captions.
            this.textBox_Model_Name.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Network.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_DHCP.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Wifi.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Connection.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Device_ID_for_DIPS.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_IP_Address.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_Subnet_Mask.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_Gateway.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_DNS1.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_DNS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_UserName__LAN.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_New_Password__LAN.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Confirm_Password__LAN.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

            this.textBox_SSID.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_BSSID.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.comboBox_Type.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.comboBox_Channel.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.comboBox_Security_Mode.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.comboBox_Authentication_OR_WPA_Mode.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

            this.textBox_Key.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.comboBox_Key.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

            this.ipAddressControl_IP_Address__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.ipAddressControl_Gateway__WIRELESS2.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.TextBox_WireLessMac.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_UserName.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;
            this.textBox_Password.ForeColor = Customization.vg_sAreaBox_TextBox_TextColor;

            //以下因backgroundType是custom所以非灰色
            this.textBox_Model_Name.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Network.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_DHCP.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Wifi.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Connection.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Device_ID_for_DIPS.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_IP_Address.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_Subnet_Mask.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_Gateway.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_DNS1.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_DNS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_UserName__LAN.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_New_Password__LAN.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Confirm_Password__LAN.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_SSID.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;

            this.textBox_BSSID.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.comboBox_Type.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.comboBox_Channel.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.comboBox_Security_Mode.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.comboBox_Authentication_OR_WPA_Mode.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Key.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.comboBox_Key.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;

            this.ipAddressControl_IP_Address__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.ipAddressControl_Gateway__WIRELESS2.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.TextBox_WireLessMac.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_UserName.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            this.textBox_Password.BackColor = Customization.vg_sAreaBox_TextBox_BackgroundColor;
            #endregion
            #region 個別選取框位置
            // The text must equal "Right" exactly, case included, to put the check glyph on the
            // right through RightToLeft.Yes. Any other value, including "right", an empty string
            // or null, falls to RightToLeft.No. All seven controls in this region follow this
            // rule, each with its own setting.
            if (Customization.vg_sRadioButton_Static_IP_LeftOrRight == "Right")
            {
                this.radioButton_Static_IP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_Static_IP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            if (Customization.vg_sRadioButton_DHCP_IP_LeftOrRight == "Right")
            {
                this.radioButton_DHCP_IP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_DHCP_IP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            if (Customization.vg_sCheckBox_Change_Password_LeftOrRight == "Right")
            {
                this.checkBox_Change_Password.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.checkBox_Change_Password.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }

            // The same left/right rule applies to the second wireless page's radio buttons, each
            // read from its own Customization entry.
            if (Customization.vg_sRadioButton_Static_IP__WIRELESS2_LeftOrRight == "Right")
            {
                this.radioButton_Static_IP__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_Static_IP__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            if (Customization.vg_sRadioButton_DHCP_IP__WIRELESS2_LeftOrRight == "Right")
            {
                this.radioButton_DHCP_IP__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_DHCP_IP__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            if (Customization.vg_sRadioButton_Wired_only__WIRELESS2_LeftOrRight == "Right")
            {
                this.radioButton_Wired_only__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_Wired_only__WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            if (Customization.vg_sRadioButton_Auto_WIRELESS2_LeftOrRight == "Right")
            {
                this.radioButton_Auto_WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else
            {
                this.radioButton_Auto_WIRELESS2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }

            #endregion

            // The camera list gets its own text and background colours, separate from the area box
            // colours above.
            IpCamListView.ForeColor = Customization.vg_sListViewTextColor;
            IpCamListView.BackColor = Customization.vg_sListViewBackGroundColor;

            // The login fields are pre-filled with the customized default credentials, which
            // overwrites anything set in the designer.
            this.textBox_UserName.Text = Customization.vg_sDefaultUsername;
            this.textBox_Password.Text = Customization.vg_sDefaultPassword;

            // The icon, the logo picture and the find button image all come from Customization, so
            // a customization read has to have filled them before this line runs.
            this.Icon = Customization.vg_cIcon32;
            this.pictureBox_BrandLogo.Image = Customization.vg_cLogo;
            this.pictureBox_BrandLogo.Visible = Customization.vg_sBrandLogoVisible;
            this.pictureBox_Finder_FindSubmit.Image = Customization.vg_cFindButton_Enable;

            #region 個別欄位顯示與否
            // Each flag shows or hides a caption label together with its value box, so the two
            // stay in step. Hiding a field does not clear its text, and m_S_NoSelectedListItem
            // still writes to hidden boxes.
            if (Customization.vg_bModel_Name_Visible)
            {
                this.label_Model_Name.Visible = true;
                this.textBox_Model_Name.Visible = true;
            }
            else
            {
                this.label_Model_Name.Visible = false;
                this.textBox_Model_Name.Visible = false;
            }
            if (Customization.vg_bNetwork_Visible)
            {
                this.label_Network.Visible = true;
                this.textBox_Network.Visible = true;
            }
            else
            {
                this.label_Network.Visible = false;
                this.textBox_Network.Visible = false;
            }
            if (Customization.vg_bDHCP_Visible)
            {
                this.label_DHCP.Visible = true;
                this.textBox_DHCP.Visible = true;
            }
            else
            {
                this.label_DHCP.Visible = false;
                this.textBox_DHCP.Visible = false;
            }
            if (Customization.vg_bWifi_Visible)
            {
                this.label_Wifi.Visible = true;
                this.textBox_Wifi.Visible = true;
            }
            else
            {
                this.label_Wifi.Visible = false;
                this.textBox_Wifi.Visible = false;
            }

            if (Customization.vg_bConnection_Visible)
            {
                this.label_Connection.Visible = true;
                this.textBox_Connection.Visible = true;
            }
            else
            {
                this.label_Connection.Visible = false;
                this.textBox_Connection.Visible = false;
            }

            if (Customization.vg_bDevice_ID_for_DIPS_Visible)
            {
                this.label_Device_ID_for_DIPS.Visible = true;
                this.textBox_Device_ID_for_DIPS.Visible = true;
            }
            else
            {               
                this.label_Device_ID_for_DIPS.Visible = false;
                this.textBox_Device_ID_for_DIPS.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// Startup sequence. Customization must be read before it is applied, the text and list
        /// view fonts depend on the ratio, the language file must load before any text is set, the
        /// worker must exist before the first search, and the card combo box must be filled before
        /// the locker is released.
        /// </summary>
        private void CMainForm_Load(object sender, EventArgs e)
        {
           
            // The ratio is computed once here and stored in GB.vg_dDpiRadio, so later code and
            // vm_cText.m_S_initDpi use the same value that was passed to the customization reader.
            float dDpiRadio = m_F_d_GetLanguageDpiRatio();
            GB.vg_dDpiRadio = dDpiRadio;

            // Reading comes before m_S_CustomizationSetting, which copies the values just read
            // onto the controls. Reversing the two calls would apply values that have not been
            // read yet.
            Customization.m_S_ReadCustomizeParameter(dDpiRadio);
            m_S_CustomizationSetting();
            m_S_LoadIpCamListFont();

            // The text object gets the ratio before the language file is loaded into it on the
            // next steps.
            this.vm_cText.m_S_initDpi(GB.vg_dDpiRadio);
            // The start language ID is turned into a position in the language list. -1 means it
            // was not found.
            int index = IO.m_F_n_GetIndexFromLanguageId(MC.m_S_GetInitLanguage());

            if (index == -1)
            {
                index = 0;//Use Default Language "En-US"
            }
            // If the language file fails to load, an error box is shown while the form is
            // disabled, and then the process ends with exit code 1. Environment.Exit does not
            // return, so nothing after this point runs on failure.
            try
            {

                this.vm_cText.m_S_LoadLanguageFile(index);

            }
            catch (Exception)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Enabled = false;
                    MB.m_S_CrashError("Function:CMainForm_Load\nReason:Not Find English Language id.", "000000000060");
                    this.Enabled = true;
                }));
                Environment.Exit(1);
                return;
            }

            // These setup steps run only after the language file has loaded, because the text
            // steps take vm_cText by reference and read the loaded strings from it. m_S_FixSize
            // runs after the skin and tab setup, so the final size and position are set last among
            // the layout steps.
            m_S_SkinLoad();
            m_S_InitTabControl();
            m_S_InitcomboBox_Language();
            m_S_Finder_Init();
            m_S_StatusManagerUI_SetEnableByStatus();
            m_S_FixSize();
            m_S_SetTitle();
            m_S_InitIpCamListViewText(ref vm_cText);
            m_S_ToChangeLanguageForAllObject(ref vm_cText);
            m_S_ToolTipSetting();


            // The worker runs m_S_Search on a thread pool thread. Because the worker is created on
            // the UI thread, ProgressChanged (m_S_ShowLoadBar) and RunWorkerCompleted
            // (bw_RunWorkerCompleted) are raised back on the UI thread. Progress reporting and
            // cancellation are enabled, so the search code may call ReportProgress and check
            // CancellationPending. The worker has to exist before m_S_RunSearch is called at the
            // end of this handler.
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(m_S_Search);
            bw.ProgressChanged += new ProgressChangedEventHandler(m_S_ShowLoadBar);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            //卡片設定
            GB.vg_cBonjour.m_S_InitBoujourIp();

            // The address detected from the network card is used to pre-select a card. When it is
            // null, the first entry is chosen instead.
            String l_sIpListFromNetworkCard = GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard();

            // The three arrays are read as parallel lists: entry i of each describes the same
            // card. The loop below is bounded by the address list's length, so the name and
            // physical-card lists must be at least that long.
            String[] vl_IpList = GB.vg_cBonjour.m_F_GetIpList();
            String[] vl_NameList = GB.vg_cBonjour.m_F_GetNameList();
            Boolean[] vl_PhysicalCardList = GB.vg_cBonjour.m_F_b_IsPhysicalNetworkCardList();

            // Each item shows "name / address" as its text, keeps the address as its value for
            // matching and for the Bonjour change, and records whether the card is physical.
            comboBox_interface.Items.Clear();
            for (int i = 0; i < vl_IpList.Length; i++)//共有幾張實體卡
            {
                comboBox_interface.Items.Add(new ComboboxItem(vl_NameList[i] + " / " + vl_IpList[i], vl_IpList[i], vl_PhysicalCardList[i]));
            }

            // The detected address is compared with each item's stored value, and the first match
            // is selected, which ends the loop. If nothing matches, no item is selected. Selecting
            // raises SelectedIndexChanged, which returns early while the locker is still set.
            if (l_sIpListFromNetworkCard != null)//carry auto detect
            {
                for (int i = 0; i < comboBox_interface.Items.Count; i++)
                {

                    ComboboxItem item = comboBox_interface.Items[i] as ComboboxItem;
                    if (item != null)
                    {
                        {
                            String l_sValue = item.vm_sValue;
                            if (l_sValue == l_sIpListFromNetworkCard)
                            {
                                comboBox_interface.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                }
            }
            else if (comboBox_interface.Items.Count>0)
            {
                // With no detected address, the first card is selected. comboBox_interface_Change
                // is called directly because the event handler is still blocked by the locker at
                // this point.
                comboBox_interface.SelectedIndex = 0;
                comboBox_interface_Change(0);
            }

            // Releasing the locker lets later user selections reach comboBox_interface_Change and
            // move the Bonjour address.
            GB.vg_bBoujourChangeLocker = false;

            // The wait time is reset to zero before the first search, the same way the Search menu
            // button does before it searches.
            vm_nSearchWaitTimeSec = 0;
            m_S_RunSearch();
        }

        private void comboBox_interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the list is filled at start the locker is set, and the card is chosen there.
            if (GB.vg_bBoujourChangeLocker)
            {
                return;
            }
            comboBox_interface_Change(comboBox_interface.SelectedIndex);
        }

        /// <summary>
        /// The chosen card becomes the one the search goes out through, and the Bonjour address
        /// moves to it.
        /// </summary>
        private void comboBox_interface_Change(int vm_nIndex)
        {
            // The item's stored value is the card address that was added when the list was filled,
            // and that address becomes the new Bonjour address.
            ComboboxItem item = comboBox_interface.Items[vm_nIndex] as ComboboxItem;
            GB.vg_cBonjour.m_S_ChangeNewBonjourIp(item.vm_sValue);
        }

        /// <summary>
        /// Fills the language combo box in the order of IO.vg_tLangDataList, so combo entry i shows
        /// the name of list entry i. An empty list is treated as fatal: an error box is shown while
        /// the form is disabled, and then the process exits with code 1.
        /// </summary>
        private void m_S_InitcomboBox_Language()
        {
            if (IO.vg_tLangDataList.Count > 0)
            {
                this.comboBox_Language.Items.Clear();
                for (int i = 0; i < IO.vg_tLangDataList.Count; i++)
                {
                    this.comboBox_Language.Items.Add(IO.vg_tLangDataList[i].vm_sName);
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Enabled = false;
                    MB.m_S_CrashError("Function Name:m_S_InitcomboBox_Language\nreason:vg_tLangDataList.Count() not > 0", "000000000043");
                    this.Enabled = true;
                }));
                System.Environment.Exit(1);
            }
        }


        /// <summary>
        /// Scales the ActiveX player's fixed position and size by the form's horizontal DPI divided
        /// by 96. At 120 DPI the factor is 1.25, so the location (279, 70) becomes (348, 87) and
        /// the size (183, 150) becomes (228, 187), because the int casts truncate the fractions.
        /// </summary>
        private void m_S_InitObjLocationByDpi()
        {
            // The Graphics object is only needed to read DpiX, so it is disposed right away.
            Graphics g = this.CreateGraphics();
            float dpiX = g.DpiX;
            g.Dispose();
            float dpi = dpiX / 96;

            #region 檢查搜尋類別要改變度size
            // The search mode column headers are set up before the player is moved.
            m_S_InitColumnHeaderSearchMode();
            #endregion
            this.axPLCamV.Location = new System.Drawing.Point((int)(279 * dpi), (int)(70 * dpi));
            this.axPLCamV.Size = new System.Drawing.Size((int)(183 * dpi), (int)(150 * dpi));
        }

        /// <summary>
        /// 未選取清單項目時清空攝影機資訊欄位
        /// </summary>
        private void m_S_NoSelectedListItem()
        {
            // Only the six camera info boxes are cleared. The LAN, wireless and login fields keep
            // their values.
            textBox_Model_Name.Text = "";
            textBox_Network.Text = "";
            textBox_DHCP.Text = "";
            textBox_Wifi.Text = "";
            textBox_Connection.Text = "";
            textBox_Device_ID_for_DIPS.Text = "";
        }

        #region Menu func

        /// <summary>
        /// 按下左側Menu "Search"按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Search_Click(object sender, EventArgs e)
        {
            // All of the work is in m_S_MenuButton_Search_Click. This handler and the other menu
            // click handlers below only forward to their matching m_S_MenuButton_* method.
            m_S_MenuButton_Search_Click();
        }

        /// <summary>
        /// 按下左側Menu "View" 按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_View_Click(object sender, EventArgs e)
        {
            m_S_MenuButton_View_Click();
        }

        /// <summary>
        /// 按下左側Menu "LAN" 按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LAN_Click(object sender, EventArgs e)
        {
            m_S_MenuButton_LAN_Click();
        }

        /// <summary>
        /// 按下左側Menu "Wireless" 按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Wireless_Click(object sender, EventArgs e)
        {
            m_S_MenuButton_Wireless_Click();
        }
       
        /// <summary>
        /// 離開程式按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Exit_Click(object sender, EventArgs e)
        {
            m_S_MenuButton_Exit_Click();
        }

        /// <summary>
        /// 按下左側Menu "Batch" 按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Batch_Click(object sender, EventArgs e)
        {
            m_S_MenuButton_BATCH_Click();
        }
        #endregion

        #region button改變圖片func

        /// <summary>
        /// Search Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Search_EnabledChanged(object sender, EventArgs e)
        {
            // The picture is looked up by the string "button_Search" together with the new Enabled
            // value, so the button shows a different image when it is disabled. The string is
            // passed as a literal, so renaming the control does not change the lookup key. The
            // other EnabledChanged handlers below work the same way with their own names.
            this.button_Search.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_Search", this.button_Search.Enabled);
        }

        /// <summary>
        /// View Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_View_EnabledChanged(object sender, EventArgs e)
        {
            this.button_View.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_View", this.button_View.Enabled);
        }

        /// <summary>
        ///  LAN Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LAN_EnabledChanged(object sender, EventArgs e)
        {
            this.button_LAN.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_LAN", this.button_LAN.Enabled);
        }

        /// <summary>
        /// Wireless Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Wireless_EnabledChanged(object sender, EventArgs e)
        {
            this.button_Wireless.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_Wireless", this.button_Wireless.Enabled);
        }

        /// <summary>
        /// Exit Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Exit_EnabledChanged(object sender, EventArgs e)
        {
            this.button_Exit.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_Exit", this.button_Exit.Enabled);
        }

        /// <summary>
        /// Batch Button Enable狀態改變時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Batch_EnabledChanged(object sender, EventArgs e)
        {
            this.button_Batch.BackgroundImage = this.vm_cText.m_F_c_GetPicture("button_Batch", this.button_Batch.Enabled);
        }
        #endregion

        /// <summary>
        /// 按下左側Menu "Search"按鈕所下的Event
        /// </summary>
        private void m_S_MenuButton_Search_Click()
        {
            // Starting a search resets the password box colours, stops the camera view, sets the
            // wait time to zero and then runs the same m_S_RunSearch that CMainForm_Load uses for
            // the first search.
            m_S_SetPasswordTextBoxColorDefault();
            axPLCamV.Stop();//避免搜尋的時候會AV axPLCAMV的Dll
            // The wait time is set to zero here too, so a search started from the menu waits the
            // same as the first search at startup.
            vm_nSearchWaitTimeSec = 0;
            m_S_RunSearch();
        }
    }
}
