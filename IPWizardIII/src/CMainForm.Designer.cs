using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Net.NetworkInformation;
using System.Text;
using Timer = System.Windows.Forms.Timer;
using System.Threading;

using Microsoft.Win32;
using System.Collections.Generic;



using System.Xml.Serialization;

namespace IP_Wizard_III
{
	/// <summary>
	/// MainForm Class.
	/// </summary>
	/// <remarks>
	/// <para>主程式</para>
	/// </remarks>
	/// 
	public partial class CMainForm : XCoolForm.XCoolForm
	{
		/// <summary>
		/// vm_nWaitInterval sets both timer intervals and the progress marquee speed. Escape
		/// clicks the hidden "right" button, the form's CancelButton.
		/// </summary>
		void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.IpCamListView = new System.Windows.Forms.ListView();
            this.ColumnHeader_index0 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader_index1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader_index2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader_index3 = new System.Windows.Forms.ColumnHeader();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label_ipCamCounter = new System.Windows.Forms.Label();
            this.buttontest = new System.Windows.Forms.Button();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.TabPage_Main = new System.Windows.Forms.TabPage();
            this.axPLCamV = new AxLorneTra.AxPLCamV();
            this.panel_User = new System.Windows.Forms.Panel();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_UserName = new System.Windows.Forms.Label();
            this.panel_Camera = new System.Windows.Forms.Panel();
            this.tabControl_Sub = new System.Windows.Forms.TabControl();
            this.tabPage_Sub = new System.Windows.Forms.TabPage();
            this.label_Camera = new System.Windows.Forms.Label();
            this.label_Model_Name = new System.Windows.Forms.Label();
            this.label_Wifi = new System.Windows.Forms.Label();
            this.textBox_Device_ID_for_DIPS = new System.Windows.Forms.TextBox();
            this.label_Connection = new System.Windows.Forms.Label();
            this.textBox_DHCP = new System.Windows.Forms.TextBox();
            this.label_DHCP = new System.Windows.Forms.Label();
            this.textBox_Model_Name = new System.Windows.Forms.TextBox();
            this.label_Device_ID_for_DIPS = new System.Windows.Forms.Label();
            this.textBox_Connection = new System.Windows.Forms.TextBox();
            this.textBox_Network = new System.Windows.Forms.TextBox();
            this.label_Network = new System.Windows.Forms.Label();
            this.textBox_Wifi = new System.Windows.Forms.TextBox();
            this.tabPage_LAN1 = new System.Windows.Forms.TabPage();
            this.panel_Network_LAN1 = new System.Windows.Forms.Panel();
            this.label_Network__LAN = new System.Windows.Forms.Label();
            this.radioButton_Static_IP = new System.Windows.Forms.RadioButton();
            this.radioButton_DHCP_IP = new System.Windows.Forms.RadioButton();
            this.ipAddressControl_DNS2 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_DNS1 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_Gateway = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_Subnet_Mask = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_IP_Address = new IPAddressControlLib.IPAddressControl();
            this.label_DNS2 = new System.Windows.Forms.Label();
            this.label_DNS1 = new System.Windows.Forms.Label();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.label_Subnet_Mask = new System.Windows.Forms.Label();
            this.label_IP_Address = new System.Windows.Forms.Label();
            this.label_LAN = new System.Windows.Forms.Label();
            this.button_LAN1back = new System.Windows.Forms.Button();
            this.button_LAN1next = new System.Windows.Forms.Button();
            this.tabPage_LAN2 = new System.Windows.Forms.TabPage();
            this.textBox_Confirm_Password__LAN = new System.Windows.Forms.TextBox();
            this.textBox_New_Password__LAN = new System.Windows.Forms.TextBox();
            this.label_Confirm_Password__LAN = new System.Windows.Forms.Label();
            this.label_New_Password__LAN = new System.Windows.Forms.Label();
            this.label_UserName__LAN = new System.Windows.Forms.Label();
            this.textBox_UserName__LAN = new System.Windows.Forms.TextBox();
            this.label_User = new System.Windows.Forms.Label();
            this.checkBox_Change_Password = new System.Windows.Forms.CheckBox();
            this.button_LAN2submit = new System.Windows.Forms.Button();
            this.button_LAN2back = new System.Windows.Forms.Button();
            this.tabPage_WIRELESS1 = new System.Windows.Forms.TabPage();
            this.button_WIRELESS1Back = new System.Windows.Forms.Button();
            this.button_WIRELESS1Next = new System.Windows.Forms.Button();
            this.comboBox_Key = new System.Windows.Forms.ComboBox();
            this.textBox_Key = new System.Windows.Forms.TextBox();
            this.comboBox_Authentication_OR_WPA_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_Security_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_Channel = new System.Windows.Forms.ComboBox();
            this.textBox_BSSID = new System.Windows.Forms.TextBox();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.textBox_SSID = new System.Windows.Forms.TextBox();
            this.label_Key_Explain = new System.Windows.Forms.Label();
            this.label_Key = new System.Windows.Forms.Label();
            this.label_Authentication_OR_WPA_Mode = new System.Windows.Forms.Label();
            this.label_Security_Mode = new System.Windows.Forms.Label();
            this.label_Channel = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_BSSID = new System.Windows.Forms.Label();
            this.label_SSID = new System.Windows.Forms.Label();
            this.label_WLAN__WIRELESS1 = new System.Windows.Forms.Label();
            this.tabPage_WIRELESS2 = new System.Windows.Forms.TabPage();
            this.panel_Interface_Mode__WIRELESS2 = new System.Windows.Forms.Panel();
            this.radioButton_Wired_only__WIRELESS2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Auto_WIRELESS2 = new System.Windows.Forms.RadioButton();
            this.label_Interface_Mode__WIRELESS2 = new System.Windows.Forms.Label();
            this.panel_Network__WIRELESS2 = new System.Windows.Forms.Panel();
            this.radioButton_Static_IP__WIRELESS2 = new System.Windows.Forms.RadioButton();
            this.radioButton_DHCP_IP__WIRELESS2 = new System.Windows.Forms.RadioButton();
            this.label_Network__WIRELESS2 = new System.Windows.Forms.Label();
            this.button_WIRELESS2Back = new System.Windows.Forms.Button();
            this.button_WIRELESS2Submit = new System.Windows.Forms.Button();
            this.ipAddressControl_Gateway__WIRELESS2 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_Subnet_Mask__WIRELESS2 = new IPAddressControlLib.IPAddressControl();
            this.ipAddressControl_IP_Address__WIRELESS2 = new IPAddressControlLib.IPAddressControl();
            this.label_Gateway__WIRELESS2 = new System.Windows.Forms.Label();
            this.label_Subnet_Mask__WIRELESS2 = new System.Windows.Forms.Label();
            this.label_IP_Address__WIRELESS2 = new System.Windows.Forms.Label();
            this.label_WLAN__WIRELESS2 = new System.Windows.Forms.Label();
            this.tabPage_WIRELESS3 = new System.Windows.Forms.TabPage();
            this.button_Finish = new System.Windows.Forms.Button();
            this.button_TEST = new System.Windows.Forms.Button();
            this.TextBox_WireLessMac = new System.Windows.Forms.TextBox();
            this.label_MAC__WIRELESS3 = new System.Windows.Forms.Label();
            this.tabPage_BATCH = new System.Windows.Forms.TabPage();
            this.button_Back__BATCH = new System.Windows.Forms.Button();
            this.button_Next__BATCH = new System.Windows.Forms.Button();
            this.label_Batch__BATCH = new System.Windows.Forms.Label();
            this.radioButton_Batch_Factory_Default__BATCH = new System.Windows.Forms.RadioButton();
            this.radioButton_Batch_Restore_Setting__BATCH = new System.Windows.Forms.RadioButton();
            this.radioButton_Batch_Backup_Setting__BATCH = new System.Windows.Forms.RadioButton();
            this.radioButton_Batch_Firmware_Upgrade__BATCH = new System.Windows.Forms.RadioButton();
            this.tabPage_BATCH_FIRMWARE = new System.Windows.Forms.TabPage();
            this.button_Back__BATCH_FIRMWARE = new System.Windows.Forms.Button();
            this.button_Apply__BATCH_FIRMWARE = new System.Windows.Forms.Button();
            this.textBox_Path__BATCH_FIRMWARE = new System.Windows.Forms.TextBox();
            this.button_Browse__BATCH_FIRMWARE = new System.Windows.Forms.Button();
            this.label_Firmware_Image_Path__BATCH_FIRMWARE = new System.Windows.Forms.Label();
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE = new System.Windows.Forms.Label();
            this.tabPage_BATCH_BACKUP = new System.Windows.Forms.TabPage();
            this.button_Back__BATCH_BACKUP = new System.Windows.Forms.Button();
            this.label_NamingRule__BATCH_BACKUP = new System.Windows.Forms.Label();
            this.label_Save_File_Path__BATCH_BACKUP = new System.Windows.Forms.Label();
            this.button_Apply__BATCH_BACKUP = new System.Windows.Forms.Button();
            this.textBox_Path__BATCH_BACKUP = new System.Windows.Forms.TextBox();
            this.button_Browse__BATCH_BACKUP = new System.Windows.Forms.Button();
            this.label_Batch_Backup_Setting__BATCH_BACKUP = new System.Windows.Forms.Label();
            this.tabPage_RESTORE = new System.Windows.Forms.TabPage();
            this.label_Save_File_Path__BATCH_RESTORE = new System.Windows.Forms.Label();
            this.button_Back__BATCH_RESTORE = new System.Windows.Forms.Button();
            this.button_Apply__BATCH_RESTORE = new System.Windows.Forms.Button();
            this.textBox_Path__BATCH_RESTORE = new System.Windows.Forms.TextBox();
            this.button_Browse__BATCH_RESTORE = new System.Windows.Forms.Button();
            this.label_Batch_Restore_Setting__BATCH_RESTORE = new System.Windows.Forms.Label();
            this.tabPage_FACTORY = new System.Windows.Forms.TabPage();
            this.textBox_ResetMessage__BATCH_FACTORY = new System.Windows.Forms.TextBox();
            this.button_Back__BATCH_FACTORY = new System.Windows.Forms.Button();
            this.button_Apply__BATCH_FACTORY = new System.Windows.Forms.Button();
            this.label_Batch_Factory_Default__BATCH_FACTORY = new System.Windows.Forms.Label();
            this.tabPage_BATCH_DONE = new System.Windows.Forms.TabPage();
            this.label_Summary_BATCH_DONE = new System.Windows.Forms.Label();
            this.label_FailCount_BATCH_DONE = new System.Windows.Forms.Label();
            this.label_SuccessCount_BATCH_DONE = new System.Windows.Forms.Label();
            this.label_Fail_BATCH_DONE = new System.Windows.Forms.Label();
            this.label_Success_BATCH_DONE = new System.Windows.Forms.Label();
            this.button_Finish__BATCH_DONE = new System.Windows.Forms.Button();
            this.button_Back__BATCH_DONE = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.right = new System.Windows.Forms.Button();
            this.left = new System.Windows.Forms.Button();
            this.up = new System.Windows.Forms.Button();
            this.down = new System.Windows.Forms.Button();
            this.location = new System.Windows.Forms.Label();
            this.labelChooser = new System.Windows.Forms.Button();
            this.locationBox = new System.Windows.Forms.TextBox();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.timer_load = new System.Windows.Forms.Timer(this.components);
            this.timer_wait = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_View = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_WireLess = new System.ComponentModel.BackgroundWorker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker_skinShow = new System.ComponentModel.BackgroundWorker();
            this.pictureBox_BrandLogo = new System.Windows.Forms.PictureBox();
            this.backgroundWorker_interface = new System.ComponentModel.BackgroundWorker();
            this.textBox_Finder_FindText = new System.Windows.Forms.TextBox();
            this.button_Finder_GoBack = new System.Windows.Forms.Button();
            this.comboBox_Finder_FindCondition = new System.Windows.Forms.ComboBox();
            this.pictureBox_Finder_FindSubmit = new System.Windows.Forms.PictureBox();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_Wireless = new System.Windows.Forms.Button();
            this.button_LAN = new System.Windows.Forms.Button();
            this.button_View = new System.Windows.Forms.Button();
            this.button_Search = new System.Windows.Forms.Button();
            this.comboBox_interface = new System.Windows.Forms.ComboBox();
            this.button_muti = new System.Windows.Forms.Button();
            this.button_Batch = new System.Windows.Forms.Button();
            this.tabControl_Main.SuspendLayout();
            this.TabPage_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPLCamV)).BeginInit();
            this.panel_User.SuspendLayout();
            this.panel_Camera.SuspendLayout();
            this.tabControl_Sub.SuspendLayout();
            this.tabPage_Sub.SuspendLayout();
            this.tabPage_LAN1.SuspendLayout();
            this.panel_Network_LAN1.SuspendLayout();
            this.tabPage_LAN2.SuspendLayout();
            this.tabPage_WIRELESS1.SuspendLayout();
            this.tabPage_WIRELESS2.SuspendLayout();
            this.panel_Interface_Mode__WIRELESS2.SuspendLayout();
            this.panel_Network__WIRELESS2.SuspendLayout();
            this.tabPage_WIRELESS3.SuspendLayout();
            this.tabPage_BATCH.SuspendLayout();
            this.tabPage_BATCH_FIRMWARE.SuspendLayout();
            this.tabPage_BATCH_BACKUP.SuspendLayout();
            this.tabPage_RESTORE.SuspendLayout();
            this.tabPage_FACTORY.SuspendLayout();
            this.tabPage_BATCH_DONE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrandLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Finder_FindSubmit)).BeginInit();
            this.SuspendLayout();
            // 
            // IpCamListView
            // 
            this.IpCamListView.BackColor = System.Drawing.SystemColors.Window;
            this.IpCamListView.BackgroundImageTiled = true;
            this.IpCamListView.CheckBoxes = true;
            this.IpCamListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader_index0,
            this.ColumnHeader_index1,
            this.ColumnHeader_index2,
            this.ColumnHeader_index3});
            this.IpCamListView.Enabled = false;
            this.IpCamListView.Font = new System.Drawing.Font("新細明體", 9F);
            this.IpCamListView.FullRowSelect = true;
            this.IpCamListView.HideSelection = false;
            this.IpCamListView.Location = new System.Drawing.Point(17, 75);
            this.IpCamListView.Margin = new System.Windows.Forms.Padding(2);
            this.IpCamListView.MultiSelect = false;
            this.IpCamListView.Name = "IpCamListView";
            this.IpCamListView.Size = new System.Drawing.Size(875, 330);
            this.IpCamListView.TabIndex = 3;
            this.IpCamListView.UseCompatibleStateImageBehavior = false;
            this.IpCamListView.View = System.Windows.Forms.View.Details;
            this.IpCamListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.IpCamListView_ColumnClick);
            this.IpCamListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.IpCamListView_DrawColumnHeader);
            this.IpCamListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.IpCamListView_DrawItem);
            this.IpCamListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.IpCamListView_DrawSubItem);
            this.IpCamListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.IpCamListView_ItemSelectionChanged);
            this.IpCamListView.SelectedIndexChanged += new System.EventHandler(this.IpCamListView_SelectedIndexChanged);
            this.IpCamListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.IpCamListView_MouseDoubleClick);
            // 
            // ColumnHeader_index0
            // 
            this.ColumnHeader_index0.Text = "DeviceTitle";
            this.ColumnHeader_index0.Width = 150;
            // 
            // ColumnHeader_index1
            // 
            this.ColumnHeader_index1.Text = "IP Address";
            // 
            // ColumnHeader_index2
            // 
            this.ColumnHeader_index2.Text = "Port";
            this.ColumnHeader_index2.Width = 200;
            // 
            // ColumnHeader_index3
            // 
            this.ColumnHeader_index3.Text = "MAC";
            this.ColumnHeader_index3.Width = 200;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(366, 229);
            this.progressBar.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar.MarqueeAnimationSpeed = vm_nWaitInterval;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(164, 18);
            this.progressBar.TabIndex = 4;
            this.progressBar.Visible = false;
            // 
            // label_ipCamCounter
            // 
            this.label_ipCamCounter.AutoSize = true;
            this.label_ipCamCounter.Location = new System.Drawing.Point(158, 840);
            this.label_ipCamCounter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ipCamCounter.Name = "label_ipCamCounter";
            this.label_ipCamCounter.Size = new System.Drawing.Size(33, 12);
            this.label_ipCamCounter.TabIndex = 5;
            this.label_ipCamCounter.Text = "label1";
            this.label_ipCamCounter.Visible = false;
            // 
            // buttontest
            // 
            this.buttontest.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttontest.Location = new System.Drawing.Point(144, 809);
            this.buttontest.Margin = new System.Windows.Forms.Padding(2);
            this.buttontest.Name = "buttontest";
            this.buttontest.Size = new System.Drawing.Size(113, 18);
            this.buttontest.TabIndex = 6;
            this.buttontest.Text = "test示例公司";
            this.buttontest.UseVisualStyleBackColor = true;
            this.buttontest.Visible = false;
            this.buttontest.Click += new System.EventHandler(this.buttontest_Click);
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.TabPage_Main);
            this.tabControl_Main.Controls.Add(this.tabPage2);
            this.tabControl_Main.Location = new System.Drawing.Point(179, 380);
            this.tabControl_Main.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(718, 348);
            this.tabControl_Main.TabIndex = 8;
            // 
            // TabPage_Main
            // 
            this.TabPage_Main.Controls.Add(this.axPLCamV);
            this.TabPage_Main.Controls.Add(this.panel_User);
            this.TabPage_Main.Controls.Add(this.panel_Camera);
            this.TabPage_Main.Location = new System.Drawing.Point(4, 22);
            this.TabPage_Main.Margin = new System.Windows.Forms.Padding(2);
            this.TabPage_Main.Name = "TabPage_Main";
            this.TabPage_Main.Padding = new System.Windows.Forms.Padding(2);
            this.TabPage_Main.Size = new System.Drawing.Size(710, 322);
            this.TabPage_Main.TabIndex = 0;
            this.TabPage_Main.Text = "Main";
            this.TabPage_Main.UseVisualStyleBackColor = true;
            // 
            // axPLCamV
            // 
            this.axPLCamV.Enabled = true;
            this.axPLCamV.Location = new System.Drawing.Point(419, 90);
            this.axPLCamV.Margin = new System.Windows.Forms.Padding(2);
            this.axPLCamV.Name = "axPLCamV";
            this.axPLCamV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPLCamV.OcxState")));
            this.axPLCamV.Size = new System.Drawing.Size(286, 226);
            this.axPLCamV.TabIndex = 12;
            this.axPLCamV.OnConnected += new System.EventHandler(this.axPLCamV_OnConnected);
            this.axPLCamV.OnDisconnected += new System.EventHandler(this.axPLCamV_OnDisconnected);
            this.axPLCamV.OnError += new AxLorneTra._DPLCamVEvents_OnErrorEventHandler(this.axPLCamV_OnError);
            // 
            // panel_User
            // 
            this.panel_User.BackColor = System.Drawing.Color.Silver;
            this.panel_User.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_User.Controls.Add(this.textBox_Password);
            this.panel_User.Controls.Add(this.textBox_UserName);
            this.panel_User.Controls.Add(this.label_Password);
            this.panel_User.Controls.Add(this.label_UserName);
            this.panel_User.Location = new System.Drawing.Point(419, 0);
            this.panel_User.Margin = new System.Windows.Forms.Padding(2);
            this.panel_User.Name = "panel_User";
            this.panel_User.Size = new System.Drawing.Size(287, 84);
            this.panel_User.TabIndex = 0;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.textBox_Password.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Password.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Password.Location = new System.Drawing.Point(140, 43);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Password.MaxLength = 20;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(123, 22);
            this.textBox_Password.TabIndex = 1;
            this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_UserName.Enabled = false;
            this.textBox_UserName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_UserName.Location = new System.Drawing.Point(140, 13);
            this.textBox_UserName.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.ReadOnly = true;
            this.textBox_UserName.Size = new System.Drawing.Size(123, 25);
            this.textBox_UserName.TabIndex = 1;
            this.textBox_UserName.Text = "admin";
            // 
            // label_Password
            // 
            this.label_Password.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Password.Location = new System.Drawing.Point(0, 43);
            this.label_Password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(130, 23);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "     Password:";
            // 
            // label_UserName
            // 
            this.label_UserName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UserName.Location = new System.Drawing.Point(0, 15);
            this.label_UserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(130, 23);
            this.label_UserName.TabIndex = 3;
            this.label_UserName.Text = "     User Name:";
            // 
            // panel_Camera
            // 
            this.panel_Camera.BackColor = System.Drawing.Color.Silver;
            this.panel_Camera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Camera.Controls.Add(this.tabControl_Sub);
            this.panel_Camera.Location = new System.Drawing.Point(0, 0);
            this.panel_Camera.Margin = new System.Windows.Forms.Padding(2);
            this.panel_Camera.Name = "panel_Camera";
            this.panel_Camera.Size = new System.Drawing.Size(415, 318);
            this.panel_Camera.TabIndex = 10;
            // 
            // tabControl_Sub
            // 
            this.tabControl_Sub.Controls.Add(this.tabPage_Sub);
            this.tabControl_Sub.Controls.Add(this.tabPage_LAN1);
            this.tabControl_Sub.Controls.Add(this.tabPage_LAN2);
            this.tabControl_Sub.Controls.Add(this.tabPage_WIRELESS1);
            this.tabControl_Sub.Controls.Add(this.tabPage_WIRELESS2);
            this.tabControl_Sub.Controls.Add(this.tabPage_WIRELESS3);
            this.tabControl_Sub.Controls.Add(this.tabPage_BATCH);
            this.tabControl_Sub.Controls.Add(this.tabPage_BATCH_FIRMWARE);
            this.tabControl_Sub.Controls.Add(this.tabPage_BATCH_BACKUP);
            this.tabControl_Sub.Controls.Add(this.tabPage_RESTORE);
            this.tabControl_Sub.Controls.Add(this.tabPage_FACTORY);
            this.tabControl_Sub.Controls.Add(this.tabPage_BATCH_DONE);
            this.tabControl_Sub.Location = new System.Drawing.Point(-3, -16);
            this.tabControl_Sub.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl_Sub.Name = "tabControl_Sub";
            this.tabControl_Sub.SelectedIndex = 0;
            this.tabControl_Sub.Size = new System.Drawing.Size(416, 328);
            this.tabControl_Sub.TabIndex = 8;
            // 
            // tabPage_Sub
            // 
            this.tabPage_Sub.BackColor = System.Drawing.Color.Silver;
            this.tabPage_Sub.Controls.Add(this.label_Camera);
            this.tabPage_Sub.Controls.Add(this.label_Model_Name);
            this.tabPage_Sub.Controls.Add(this.label_Wifi);
            this.tabPage_Sub.Controls.Add(this.textBox_Device_ID_for_DIPS);
            this.tabPage_Sub.Controls.Add(this.label_Connection);
            this.tabPage_Sub.Controls.Add(this.textBox_DHCP);
            this.tabPage_Sub.Controls.Add(this.label_DHCP);
            this.tabPage_Sub.Controls.Add(this.textBox_Model_Name);
            this.tabPage_Sub.Controls.Add(this.label_Device_ID_for_DIPS);
            this.tabPage_Sub.Controls.Add(this.textBox_Connection);
            this.tabPage_Sub.Controls.Add(this.textBox_Network);
            this.tabPage_Sub.Controls.Add(this.label_Network);
            this.tabPage_Sub.Controls.Add(this.textBox_Wifi);
            this.tabPage_Sub.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Sub.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_Sub.Name = "tabPage_Sub";
            this.tabPage_Sub.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_Sub.Size = new System.Drawing.Size(408, 302);
            this.tabPage_Sub.TabIndex = 0;
            this.tabPage_Sub.Text = "Sub";
            // 
            // label_Camera
            // 
            this.label_Camera.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Camera.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Camera.Location = new System.Drawing.Point(0, 18);
            this.label_Camera.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Camera.Name = "label_Camera";
            this.label_Camera.Size = new System.Drawing.Size(373, 23);
            this.label_Camera.TabIndex = 7;
            this.label_Camera.Text = "  Camera";
            // 
            // label_Model_Name
            // 
            this.label_Model_Name.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Model_Name.Location = new System.Drawing.Point(0, 60);
            this.label_Model_Name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Model_Name.Name = "label_Model_Name";
            this.label_Model_Name.Size = new System.Drawing.Size(176, 23);
            this.label_Model_Name.TabIndex = 0;
            this.label_Model_Name.Text = "          Model Name:";
            // 
            // label_Wifi
            // 
            this.label_Wifi.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Wifi.Location = new System.Drawing.Point(0, 180);
            this.label_Wifi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Wifi.Name = "label_Wifi";
            this.label_Wifi.Size = new System.Drawing.Size(176, 23);
            this.label_Wifi.TabIndex = 3;
            this.label_Wifi.Text = "          WiFi:";
            // 
            // textBox_Device_ID_for_DIPS
            // 
            this.textBox_Device_ID_for_DIPS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Device_ID_for_DIPS.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Device_ID_for_DIPS.Location = new System.Drawing.Point(180, 260);
            this.textBox_Device_ID_for_DIPS.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Device_ID_for_DIPS.Name = "textBox_Device_ID_for_DIPS";
            this.textBox_Device_ID_for_DIPS.ReadOnly = true;
            this.textBox_Device_ID_for_DIPS.Size = new System.Drawing.Size(193, 25);
            this.textBox_Device_ID_for_DIPS.TabIndex = 6;
            this.textBox_Device_ID_for_DIPS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Connection
            // 
            this.label_Connection.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Connection.Location = new System.Drawing.Point(0, 220);
            this.label_Connection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Connection.Name = "label_Connection";
            this.label_Connection.Size = new System.Drawing.Size(176, 23);
            this.label_Connection.TabIndex = 4;
            this.label_Connection.Text = "          Connection:";
            // 
            // textBox_DHCP
            // 
            this.textBox_DHCP.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_DHCP.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_DHCP.Location = new System.Drawing.Point(180, 137);
            this.textBox_DHCP.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_DHCP.Name = "textBox_DHCP";
            this.textBox_DHCP.ReadOnly = true;
            this.textBox_DHCP.Size = new System.Drawing.Size(193, 25);
            this.textBox_DHCP.TabIndex = 6;
            this.textBox_DHCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_DHCP
            // 
            this.label_DHCP.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DHCP.Location = new System.Drawing.Point(0, 140);
            this.label_DHCP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_DHCP.Name = "label_DHCP";
            this.label_DHCP.Size = new System.Drawing.Size(176, 23);
            this.label_DHCP.TabIndex = 2;
            this.label_DHCP.Text = "          DHCP:";
            // 
            // textBox_Model_Name
            // 
            this.textBox_Model_Name.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Model_Name.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Model_Name.Location = new System.Drawing.Point(180, 57);
            this.textBox_Model_Name.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Model_Name.Name = "textBox_Model_Name";
            this.textBox_Model_Name.ReadOnly = true;
            this.textBox_Model_Name.Size = new System.Drawing.Size(193, 25);
            this.textBox_Model_Name.TabIndex = 6;
            this.textBox_Model_Name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Device_ID_for_DIPS
            // 
            this.label_Device_ID_for_DIPS.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Device_ID_for_DIPS.Location = new System.Drawing.Point(0, 260);
            this.label_Device_ID_for_DIPS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Device_ID_for_DIPS.Name = "label_Device_ID_for_DIPS";
            this.label_Device_ID_for_DIPS.Size = new System.Drawing.Size(176, 23);
            this.label_Device_ID_for_DIPS.TabIndex = 5;
            this.label_Device_ID_for_DIPS.Text = "          DIPS:";
            // 
            // textBox_Connection
            // 
            this.textBox_Connection.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Connection.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Connection.Location = new System.Drawing.Point(180, 220);
            this.textBox_Connection.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Connection.Name = "textBox_Connection";
            this.textBox_Connection.ReadOnly = true;
            this.textBox_Connection.Size = new System.Drawing.Size(193, 25);
            this.textBox_Connection.TabIndex = 6;
            this.textBox_Connection.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Network
            // 
            this.textBox_Network.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Network.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Network.Location = new System.Drawing.Point(180, 97);
            this.textBox_Network.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Network.Name = "textBox_Network";
            this.textBox_Network.ReadOnly = true;
            this.textBox_Network.Size = new System.Drawing.Size(193, 25);
            this.textBox_Network.TabIndex = 6;
            this.textBox_Network.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Network
            // 
            this.label_Network.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Network.Location = new System.Drawing.Point(0, 100);
            this.label_Network.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Network.Name = "label_Network";
            this.label_Network.Size = new System.Drawing.Size(176, 23);
            this.label_Network.TabIndex = 1;
            this.label_Network.Text = "          Network:";
            // 
            // textBox_Wifi
            // 
            this.textBox_Wifi.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Wifi.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Wifi.Location = new System.Drawing.Point(180, 177);
            this.textBox_Wifi.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Wifi.Name = "textBox_Wifi";
            this.textBox_Wifi.ReadOnly = true;
            this.textBox_Wifi.Size = new System.Drawing.Size(193, 25);
            this.textBox_Wifi.TabIndex = 6;
            this.textBox_Wifi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPage_LAN1
            // 
            this.tabPage_LAN1.BackColor = System.Drawing.Color.Silver;
            this.tabPage_LAN1.Controls.Add(this.panel_Network_LAN1);
            this.tabPage_LAN1.Controls.Add(this.ipAddressControl_DNS2);
            this.tabPage_LAN1.Controls.Add(this.ipAddressControl_DNS1);
            this.tabPage_LAN1.Controls.Add(this.ipAddressControl_Gateway);
            this.tabPage_LAN1.Controls.Add(this.ipAddressControl_Subnet_Mask);
            this.tabPage_LAN1.Controls.Add(this.ipAddressControl_IP_Address);
            this.tabPage_LAN1.Controls.Add(this.label_DNS2);
            this.tabPage_LAN1.Controls.Add(this.label_DNS1);
            this.tabPage_LAN1.Controls.Add(this.label_Gateway);
            this.tabPage_LAN1.Controls.Add(this.label_Subnet_Mask);
            this.tabPage_LAN1.Controls.Add(this.label_IP_Address);
            this.tabPage_LAN1.Controls.Add(this.label_LAN);
            this.tabPage_LAN1.Controls.Add(this.button_LAN1back);
            this.tabPage_LAN1.Controls.Add(this.button_LAN1next);
            this.tabPage_LAN1.Font = new System.Drawing.Font("新細明體", 10F);
            this.tabPage_LAN1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LAN1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_LAN1.Name = "tabPage_LAN1";
            this.tabPage_LAN1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_LAN1.Size = new System.Drawing.Size(408, 302);
            this.tabPage_LAN1.TabIndex = 1;
            this.tabPage_LAN1.Text = "LAN1";
            // 
            // panel_Network_LAN1
            // 
            this.panel_Network_LAN1.Controls.Add(this.label_Network__LAN);
            this.panel_Network_LAN1.Controls.Add(this.radioButton_Static_IP);
            this.panel_Network_LAN1.Controls.Add(this.radioButton_DHCP_IP);
            this.panel_Network_LAN1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_Network_LAN1.Location = new System.Drawing.Point(0, 51);
            this.panel_Network_LAN1.Name = "panel_Network_LAN1";
            this.panel_Network_LAN1.Size = new System.Drawing.Size(403, 38);
            this.panel_Network_LAN1.TabIndex = 17;
            // 
            // label_Network__LAN
            // 
            this.label_Network__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Network__LAN.Location = new System.Drawing.Point(0, 11);
            this.label_Network__LAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Network__LAN.Name = "label_Network__LAN";
            this.label_Network__LAN.Size = new System.Drawing.Size(176, 23);
            this.label_Network__LAN.TabIndex = 3;
            this.label_Network__LAN.Text = "       Network:";
            // 
            // radioButton_Static_IP
            // 
            this.radioButton_Static_IP.AutoSize = true;
            this.radioButton_Static_IP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Static_IP.Location = new System.Drawing.Point(180, 11);
            this.radioButton_Static_IP.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Static_IP.Name = "radioButton_Static_IP";
            this.radioButton_Static_IP.Size = new System.Drawing.Size(76, 20);
            this.radioButton_Static_IP.TabIndex = 15;
            this.radioButton_Static_IP.TabStop = true;
            this.radioButton_Static_IP.Text = "Static IP";
            this.radioButton_Static_IP.UseVisualStyleBackColor = true;
            this.radioButton_Static_IP.CheckedChanged += new System.EventHandler(this.radioButton_Static_IP_CheckedChanged);
            // 
            // radioButton_DHCP_IP
            // 
            this.radioButton_DHCP_IP.AutoSize = true;
            this.radioButton_DHCP_IP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_DHCP_IP.Location = new System.Drawing.Point(290, 11);
            this.radioButton_DHCP_IP.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_DHCP_IP.Name = "radioButton_DHCP_IP";
            this.radioButton_DHCP_IP.Size = new System.Drawing.Size(78, 20);
            this.radioButton_DHCP_IP.TabIndex = 16;
            this.radioButton_DHCP_IP.TabStop = true;
            this.radioButton_DHCP_IP.Text = "DHCP IP";
            this.radioButton_DHCP_IP.UseVisualStyleBackColor = true;
            this.radioButton_DHCP_IP.CheckedChanged += new System.EventHandler(this.radioButton_DHCP_IP_CheckedChanged);
            // 
            // ipAddressControl_DNS2
            // 
            this.ipAddressControl_DNS2.AllowInternalTab = false;
            this.ipAddressControl_DNS2.AutoHeight = true;
            this.ipAddressControl_DNS2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_DNS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_DNS2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_DNS2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_DNS2.Location = new System.Drawing.Point(180, 212);
            this.ipAddressControl_DNS2.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_DNS2.Name = "ipAddressControl_DNS2";
            this.ipAddressControl_DNS2.ReadOnly = false;
            this.ipAddressControl_DNS2.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_DNS2.TabIndex = 1;
            this.ipAddressControl_DNS2.Text = "...";
            this.ipAddressControl_DNS2.TextChanged += new System.EventHandler(this.ipAddressControl_DNS2_TextChanged);
            // 
            // ipAddressControl_DNS1
            // 
            this.ipAddressControl_DNS1.AllowInternalTab = false;
            this.ipAddressControl_DNS1.AutoHeight = true;
            this.ipAddressControl_DNS1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_DNS1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_DNS1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_DNS1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_DNS1.Location = new System.Drawing.Point(180, 182);
            this.ipAddressControl_DNS1.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_DNS1.Name = "ipAddressControl_DNS1";
            this.ipAddressControl_DNS1.ReadOnly = false;
            this.ipAddressControl_DNS1.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_DNS1.TabIndex = 1;
            this.ipAddressControl_DNS1.Text = "...";
            this.ipAddressControl_DNS1.TextChanged += new System.EventHandler(this.ipAddressControl_DNS1_TextChanged);
            // 
            // ipAddressControl_Gateway
            // 
            this.ipAddressControl_Gateway.AllowInternalTab = false;
            this.ipAddressControl_Gateway.AutoHeight = true;
            this.ipAddressControl_Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Gateway.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_Gateway.Location = new System.Drawing.Point(180, 152);
            this.ipAddressControl_Gateway.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_Gateway.Name = "ipAddressControl_Gateway";
            this.ipAddressControl_Gateway.ReadOnly = false;
            this.ipAddressControl_Gateway.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_Gateway.TabIndex = 1;
            this.ipAddressControl_Gateway.Text = "...";
            this.ipAddressControl_Gateway.TextChanged += new System.EventHandler(this.ipAddressControl_Gateway_TextChanged);
            // 
            // ipAddressControl_Subnet_Mask
            // 
            this.ipAddressControl_Subnet_Mask.AllowInternalTab = false;
            this.ipAddressControl_Subnet_Mask.AutoHeight = true;
            this.ipAddressControl_Subnet_Mask.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Subnet_Mask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Subnet_Mask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Subnet_Mask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_Subnet_Mask.Location = new System.Drawing.Point(180, 122);
            this.ipAddressControl_Subnet_Mask.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_Subnet_Mask.Name = "ipAddressControl_Subnet_Mask";
            this.ipAddressControl_Subnet_Mask.ReadOnly = false;
            this.ipAddressControl_Subnet_Mask.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_Subnet_Mask.TabIndex = 1;
            this.ipAddressControl_Subnet_Mask.Text = "...";
            this.ipAddressControl_Subnet_Mask.TextChanged += new System.EventHandler(this.ipAddressControl_Subnet_Mask_TextChanged);
            // 
            // ipAddressControl_IP_Address
            // 
            this.ipAddressControl_IP_Address.AllowInternalTab = false;
            this.ipAddressControl_IP_Address.AutoHeight = true;
            this.ipAddressControl_IP_Address.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_IP_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_IP_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_IP_Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_IP_Address.Location = new System.Drawing.Point(180, 92);
            this.ipAddressControl_IP_Address.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_IP_Address.Name = "ipAddressControl_IP_Address";
            this.ipAddressControl_IP_Address.ReadOnly = false;
            this.ipAddressControl_IP_Address.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_IP_Address.TabIndex = 1;
            this.ipAddressControl_IP_Address.Text = "...";
            this.ipAddressControl_IP_Address.TextChanged += new System.EventHandler(this.ipAddressControl_IP_Address_TextChanged);
            // 
            // label_DNS2
            // 
            this.label_DNS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DNS2.Location = new System.Drawing.Point(0, 212);
            this.label_DNS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_DNS2.Name = "label_DNS2";
            this.label_DNS2.Size = new System.Drawing.Size(176, 23);
            this.label_DNS2.TabIndex = 8;
            this.label_DNS2.Text = "       DNS2:";
            // 
            // label_DNS1
            // 
            this.label_DNS1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DNS1.Location = new System.Drawing.Point(0, 182);
            this.label_DNS1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_DNS1.Name = "label_DNS1";
            this.label_DNS1.Size = new System.Drawing.Size(176, 23);
            this.label_DNS1.TabIndex = 7;
            this.label_DNS1.Text = "       DNS1:";
            // 
            // label_Gateway
            // 
            this.label_Gateway.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Gateway.Location = new System.Drawing.Point(0, 152);
            this.label_Gateway.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.Size = new System.Drawing.Size(176, 23);
            this.label_Gateway.TabIndex = 6;
            this.label_Gateway.Text = "       Gateway:";
            // 
            // label_Subnet_Mask
            // 
            this.label_Subnet_Mask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Subnet_Mask.Location = new System.Drawing.Point(0, 122);
            this.label_Subnet_Mask.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Subnet_Mask.Name = "label_Subnet_Mask";
            this.label_Subnet_Mask.Size = new System.Drawing.Size(176, 23);
            this.label_Subnet_Mask.TabIndex = 5;
            this.label_Subnet_Mask.Text = "       Subnet Mask:";
            // 
            // label_IP_Address
            // 
            this.label_IP_Address.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_IP_Address.Location = new System.Drawing.Point(0, 92);
            this.label_IP_Address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_IP_Address.Name = "label_IP_Address";
            this.label_IP_Address.Size = new System.Drawing.Size(176, 23);
            this.label_IP_Address.TabIndex = 4;
            this.label_IP_Address.Text = "       IP Address:";
            // 
            // label_LAN
            // 
            this.label_LAN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LAN.Location = new System.Drawing.Point(0, 11);
            this.label_LAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_LAN.Name = "label_LAN";
            this.label_LAN.Size = new System.Drawing.Size(373, 23);
            this.label_LAN.TabIndex = 2;
            this.label_LAN.Text = "   LAN";
            // 
            // button_LAN1back
            // 
            this.button_LAN1back.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LAN1back.Location = new System.Drawing.Point(14, 268);
            this.button_LAN1back.Margin = new System.Windows.Forms.Padding(2);
            this.button_LAN1back.Name = "button_LAN1back";
            this.button_LAN1back.Size = new System.Drawing.Size(60, 26);
            this.button_LAN1back.TabIndex = 1;
            this.button_LAN1back.Text = "<<";
            this.button_LAN1back.UseVisualStyleBackColor = true;
            this.button_LAN1back.Click += new System.EventHandler(this.button_LAN1back_Click);
            // 
            // button_LAN1next
            // 
            this.button_LAN1next.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LAN1next.Location = new System.Drawing.Point(336, 268);
            this.button_LAN1next.Margin = new System.Windows.Forms.Padding(2);
            this.button_LAN1next.Name = "button_LAN1next";
            this.button_LAN1next.Size = new System.Drawing.Size(60, 26);
            this.button_LAN1next.TabIndex = 0;
            this.button_LAN1next.Text = ">>";
            this.button_LAN1next.UseVisualStyleBackColor = true;
            this.button_LAN1next.Click += new System.EventHandler(this.button_LAN1next_Click);
            // 
            // tabPage_LAN2
            // 
            this.tabPage_LAN2.BackColor = System.Drawing.Color.Silver;
            this.tabPage_LAN2.Controls.Add(this.textBox_Confirm_Password__LAN);
            this.tabPage_LAN2.Controls.Add(this.textBox_New_Password__LAN);
            this.tabPage_LAN2.Controls.Add(this.label_Confirm_Password__LAN);
            this.tabPage_LAN2.Controls.Add(this.label_New_Password__LAN);
            this.tabPage_LAN2.Controls.Add(this.label_UserName__LAN);
            this.tabPage_LAN2.Controls.Add(this.textBox_UserName__LAN);
            this.tabPage_LAN2.Controls.Add(this.label_User);
            this.tabPage_LAN2.Controls.Add(this.checkBox_Change_Password);
            this.tabPage_LAN2.Controls.Add(this.button_LAN2submit);
            this.tabPage_LAN2.Controls.Add(this.button_LAN2back);
            this.tabPage_LAN2.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LAN2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_LAN2.Name = "tabPage_LAN2";
            this.tabPage_LAN2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_LAN2.Size = new System.Drawing.Size(408, 302);
            this.tabPage_LAN2.TabIndex = 2;
            this.tabPage_LAN2.Text = "LAN2";
            // 
            // textBox_Confirm_Password__LAN
            // 
            this.textBox_Confirm_Password__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Confirm_Password__LAN.Location = new System.Drawing.Point(180, 144);
            this.textBox_Confirm_Password__LAN.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Confirm_Password__LAN.MaxLength = 20;
            this.textBox_Confirm_Password__LAN.Name = "textBox_Confirm_Password__LAN";
            this.textBox_Confirm_Password__LAN.PasswordChar = '*';
            this.textBox_Confirm_Password__LAN.Size = new System.Drawing.Size(193, 22);
            this.textBox_Confirm_Password__LAN.TabIndex = 9;
            this.textBox_Confirm_Password__LAN.Visible = false;
            // 
            // textBox_New_Password__LAN
            // 
            this.textBox_New_Password__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_New_Password__LAN.Location = new System.Drawing.Point(180, 114);
            this.textBox_New_Password__LAN.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_New_Password__LAN.MaxLength = 20;
            this.textBox_New_Password__LAN.Name = "textBox_New_Password__LAN";
            this.textBox_New_Password__LAN.PasswordChar = '*';
            this.textBox_New_Password__LAN.Size = new System.Drawing.Size(193, 22);
            this.textBox_New_Password__LAN.TabIndex = 8;
            this.textBox_New_Password__LAN.Visible = false;
            // 
            // label_Confirm_Password__LAN
            // 
            this.label_Confirm_Password__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Confirm_Password__LAN.Location = new System.Drawing.Point(0, 144);
            this.label_Confirm_Password__LAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Confirm_Password__LAN.Name = "label_Confirm_Password__LAN";
            this.label_Confirm_Password__LAN.Size = new System.Drawing.Size(173, 23);
            this.label_Confirm_Password__LAN.TabIndex = 7;
            this.label_Confirm_Password__LAN.Text = "       Confirm Password:";
            this.label_Confirm_Password__LAN.Visible = false;
            // 
            // label_New_Password__LAN
            // 
            this.label_New_Password__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_New_Password__LAN.Location = new System.Drawing.Point(0, 114);
            this.label_New_Password__LAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_New_Password__LAN.Name = "label_New_Password__LAN";
            this.label_New_Password__LAN.Size = new System.Drawing.Size(173, 23);
            this.label_New_Password__LAN.TabIndex = 6;
            this.label_New_Password__LAN.Text = "       New Password:";
            this.label_New_Password__LAN.Visible = false;
            // 
            // label_UserName__LAN
            // 
            this.label_UserName__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UserName__LAN.Location = new System.Drawing.Point(0, 84);
            this.label_UserName__LAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UserName__LAN.Name = "label_UserName__LAN";
            this.label_UserName__LAN.Size = new System.Drawing.Size(173, 23);
            this.label_UserName__LAN.TabIndex = 5;
            this.label_UserName__LAN.Text = "       User Name:";
            this.label_UserName__LAN.Visible = false;
            // 
            // textBox_UserName__LAN
            // 
            this.textBox_UserName__LAN.Enabled = false;
            this.textBox_UserName__LAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_UserName__LAN.Location = new System.Drawing.Point(180, 84);
            this.textBox_UserName__LAN.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_UserName__LAN.Name = "textBox_UserName__LAN";
            this.textBox_UserName__LAN.ReadOnly = true;
            this.textBox_UserName__LAN.Size = new System.Drawing.Size(193, 22);
            this.textBox_UserName__LAN.TabIndex = 4;
            this.textBox_UserName__LAN.Text = "admin";
            this.textBox_UserName__LAN.Visible = false;
            // 
            // label_User
            // 
            this.label_User.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_User.Location = new System.Drawing.Point(0, 11);
            this.label_User.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_User.Name = "label_User";
            this.label_User.Size = new System.Drawing.Size(373, 23);
            this.label_User.TabIndex = 3;
            this.label_User.Text = "   User";
            // 
            // checkBox_Change_Password
            // 
            this.checkBox_Change_Password.AutoSize = true;
            this.checkBox_Change_Password.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Change_Password.Location = new System.Drawing.Point(34, 51);
            this.checkBox_Change_Password.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_Change_Password.Name = "checkBox_Change_Password";
            this.checkBox_Change_Password.Size = new System.Drawing.Size(132, 20);
            this.checkBox_Change_Password.TabIndex = 2;
            this.checkBox_Change_Password.Text = "Change Password";
            this.checkBox_Change_Password.UseVisualStyleBackColor = true;
            this.checkBox_Change_Password.CheckedChanged += new System.EventHandler(this.checkBox_Change_Password_CheckedChanged);
            // 
            // button_LAN2submit
            // 
            this.button_LAN2submit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LAN2submit.Location = new System.Drawing.Point(336, 268);
            this.button_LAN2submit.Margin = new System.Windows.Forms.Padding(2);
            this.button_LAN2submit.Name = "button_LAN2submit";
            this.button_LAN2submit.Size = new System.Drawing.Size(60, 26);
            this.button_LAN2submit.TabIndex = 1;
            this.button_LAN2submit.Text = "submit";
            this.button_LAN2submit.UseVisualStyleBackColor = true;
            this.button_LAN2submit.Click += new System.EventHandler(this.button_LAN2submit_Click);
            // 
            // button_LAN2back
            // 
            this.button_LAN2back.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LAN2back.Location = new System.Drawing.Point(14, 268);
            this.button_LAN2back.Margin = new System.Windows.Forms.Padding(2);
            this.button_LAN2back.Name = "button_LAN2back";
            this.button_LAN2back.Size = new System.Drawing.Size(60, 26);
            this.button_LAN2back.TabIndex = 0;
            this.button_LAN2back.Text = "<<";
            this.button_LAN2back.UseVisualStyleBackColor = true;
            this.button_LAN2back.Click += new System.EventHandler(this.button_LAN2back_Click);
            // 
            // tabPage_WIRELESS1
            // 
            this.tabPage_WIRELESS1.BackColor = System.Drawing.Color.Silver;
            this.tabPage_WIRELESS1.Controls.Add(this.button_WIRELESS1Back);
            this.tabPage_WIRELESS1.Controls.Add(this.button_WIRELESS1Next);
            this.tabPage_WIRELESS1.Controls.Add(this.comboBox_Key);
            this.tabPage_WIRELESS1.Controls.Add(this.textBox_Key);
            this.tabPage_WIRELESS1.Controls.Add(this.comboBox_Authentication_OR_WPA_Mode);
            this.tabPage_WIRELESS1.Controls.Add(this.comboBox_Security_Mode);
            this.tabPage_WIRELESS1.Controls.Add(this.comboBox_Channel);
            this.tabPage_WIRELESS1.Controls.Add(this.textBox_BSSID);
            this.tabPage_WIRELESS1.Controls.Add(this.comboBox_Type);
            this.tabPage_WIRELESS1.Controls.Add(this.textBox_SSID);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Key_Explain);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Key);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Authentication_OR_WPA_Mode);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Security_Mode);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Channel);
            this.tabPage_WIRELESS1.Controls.Add(this.label_Type);
            this.tabPage_WIRELESS1.Controls.Add(this.label_BSSID);
            this.tabPage_WIRELESS1.Controls.Add(this.label_SSID);
            this.tabPage_WIRELESS1.Controls.Add(this.label_WLAN__WIRELESS1);
            this.tabPage_WIRELESS1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_WIRELESS1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS1.Name = "tabPage_WIRELESS1";
            this.tabPage_WIRELESS1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS1.Size = new System.Drawing.Size(408, 302);
            this.tabPage_WIRELESS1.TabIndex = 3;
            this.tabPage_WIRELESS1.Text = "WIRELESS1";
            // 
            // button_WIRELESS1Back
            // 
            this.button_WIRELESS1Back.Location = new System.Drawing.Point(14, 268);
            this.button_WIRELESS1Back.Margin = new System.Windows.Forms.Padding(2);
            this.button_WIRELESS1Back.Name = "button_WIRELESS1Back";
            this.button_WIRELESS1Back.Size = new System.Drawing.Size(60, 26);
            this.button_WIRELESS1Back.TabIndex = 18;
            this.button_WIRELESS1Back.Text = "<<";
            this.button_WIRELESS1Back.UseVisualStyleBackColor = true;
            this.button_WIRELESS1Back.Click += new System.EventHandler(this.button_WIRELESS1Back_Click);
            // 
            // button_WIRELESS1Next
            // 
            this.button_WIRELESS1Next.Location = new System.Drawing.Point(336, 268);
            this.button_WIRELESS1Next.Margin = new System.Windows.Forms.Padding(2);
            this.button_WIRELESS1Next.Name = "button_WIRELESS1Next";
            this.button_WIRELESS1Next.Size = new System.Drawing.Size(60, 26);
            this.button_WIRELESS1Next.TabIndex = 17;
            this.button_WIRELESS1Next.Text = ">>";
            this.button_WIRELESS1Next.UseVisualStyleBackColor = true;
            this.button_WIRELESS1Next.Click += new System.EventHandler(this.button_WIRELESS1Next_Click);
            // 
            // comboBox_Key
            // 
            this.comboBox_Key.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Key.FormattingEnabled = true;
            this.comboBox_Key.Location = new System.Drawing.Point(180, 222);
            this.comboBox_Key.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Key.Name = "comboBox_Key";
            this.comboBox_Key.Size = new System.Drawing.Size(62, 24);
            this.comboBox_Key.TabIndex = 16;
            // 
            // textBox_Key
            // 
            this.textBox_Key.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Key.Location = new System.Drawing.Point(246, 223);
            this.textBox_Key.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Key.Name = "textBox_Key";
            this.textBox_Key.PasswordChar = '*';
            this.textBox_Key.Size = new System.Drawing.Size(127, 22);
            this.textBox_Key.TabIndex = 15;
            // 
            // comboBox_Authentication_OR_WPA_Mode
            // 
            this.comboBox_Authentication_OR_WPA_Mode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Authentication_OR_WPA_Mode.FormattingEnabled = true;
            this.comboBox_Authentication_OR_WPA_Mode.Location = new System.Drawing.Point(180, 192);
            this.comboBox_Authentication_OR_WPA_Mode.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Authentication_OR_WPA_Mode.Name = "comboBox_Authentication_OR_WPA_Mode";
            this.comboBox_Authentication_OR_WPA_Mode.Size = new System.Drawing.Size(193, 24);
            this.comboBox_Authentication_OR_WPA_Mode.TabIndex = 14;
            // 
            // comboBox_Security_Mode
            // 
            this.comboBox_Security_Mode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Security_Mode.FormattingEnabled = true;
            this.comboBox_Security_Mode.Location = new System.Drawing.Point(180, 162);
            this.comboBox_Security_Mode.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Security_Mode.Name = "comboBox_Security_Mode";
            this.comboBox_Security_Mode.Size = new System.Drawing.Size(193, 24);
            this.comboBox_Security_Mode.TabIndex = 13;
            this.comboBox_Security_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_Security_Mode_SelectedIndexChanged);
            // 
            // comboBox_Channel
            // 
            this.comboBox_Channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Channel.FormattingEnabled = true;
            this.comboBox_Channel.Location = new System.Drawing.Point(180, 132);
            this.comboBox_Channel.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Channel.Name = "comboBox_Channel";
            this.comboBox_Channel.Size = new System.Drawing.Size(193, 24);
            this.comboBox_Channel.TabIndex = 12;
            // 
            // textBox_BSSID
            // 
            this.textBox_BSSID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_BSSID.Location = new System.Drawing.Point(180, 74);
            this.textBox_BSSID.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_BSSID.Name = "textBox_BSSID";
            this.textBox_BSSID.Size = new System.Drawing.Size(193, 22);
            this.textBox_BSSID.TabIndex = 11;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Location = new System.Drawing.Point(180, 102);
            this.comboBox_Type.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new System.Drawing.Size(193, 24);
            this.comboBox_Type.TabIndex = 10;
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // textBox_SSID
            // 
            this.textBox_SSID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SSID.Location = new System.Drawing.Point(180, 46);
            this.textBox_SSID.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_SSID.MaxLength = 32;
            this.textBox_SSID.Name = "textBox_SSID";
            this.textBox_SSID.Size = new System.Drawing.Size(193, 22);
            this.textBox_SSID.TabIndex = 9;
            // 
            // label_Key_Explain
            // 
            this.label_Key_Explain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Key_Explain.Location = new System.Drawing.Point(2, 252);
            this.label_Key_Explain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Key_Explain.Name = "label_Key_Explain";
            this.label_Key_Explain.Size = new System.Drawing.Size(371, 23);
            this.label_Key_Explain.TabIndex = 8;
            this.label_Key_Explain.Text = "                          (HEX: 10 or 26 Digits; ASCII: 5 or 13 Digits)";
            // 
            // label_Key
            // 
            this.label_Key.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Key.Location = new System.Drawing.Point(0, 224);
            this.label_Key.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Key.Name = "label_Key";
            this.label_Key.Size = new System.Drawing.Size(176, 23);
            this.label_Key.TabIndex = 7;
            this.label_Key.Text = "       WEP Key:";
            // 
            // label_Authentication_OR_WPA_Mode
            // 
            this.label_Authentication_OR_WPA_Mode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Authentication_OR_WPA_Mode.Location = new System.Drawing.Point(0, 194);
            this.label_Authentication_OR_WPA_Mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Authentication_OR_WPA_Mode.Name = "label_Authentication_OR_WPA_Mode";
            this.label_Authentication_OR_WPA_Mode.Size = new System.Drawing.Size(176, 23);
            this.label_Authentication_OR_WPA_Mode.TabIndex = 6;
            this.label_Authentication_OR_WPA_Mode.Text = "       Authentication:";
            // 
            // label_Security_Mode
            // 
            this.label_Security_Mode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Security_Mode.Location = new System.Drawing.Point(0, 164);
            this.label_Security_Mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Security_Mode.Name = "label_Security_Mode";
            this.label_Security_Mode.Size = new System.Drawing.Size(176, 23);
            this.label_Security_Mode.TabIndex = 5;
            this.label_Security_Mode.Text = "       Security Mode:";
            // 
            // label_Channel
            // 
            this.label_Channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Channel.Location = new System.Drawing.Point(0, 134);
            this.label_Channel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Channel.Name = "label_Channel";
            this.label_Channel.Size = new System.Drawing.Size(176, 23);
            this.label_Channel.TabIndex = 4;
            this.label_Channel.Text = "       Channel:";
            // 
            // label_Type
            // 
            this.label_Type.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Type.Location = new System.Drawing.Point(0, 104);
            this.label_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(176, 23);
            this.label_Type.TabIndex = 3;
            this.label_Type.Text = "       Type:";
            // 
            // label_BSSID
            // 
            this.label_BSSID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BSSID.Location = new System.Drawing.Point(0, 74);
            this.label_BSSID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_BSSID.Name = "label_BSSID";
            this.label_BSSID.Size = new System.Drawing.Size(176, 23);
            this.label_BSSID.TabIndex = 2;
            this.label_BSSID.Text = "       BSSID:";
            // 
            // label_SSID
            // 
            this.label_SSID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SSID.Location = new System.Drawing.Point(0, 46);
            this.label_SSID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_SSID.Name = "label_SSID";
            this.label_SSID.Size = new System.Drawing.Size(176, 23);
            this.label_SSID.TabIndex = 1;
            this.label_SSID.Text = "       SSID:";
            // 
            // label_WLAN__WIRELESS1
            // 
            this.label_WLAN__WIRELESS1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_WLAN__WIRELESS1.Location = new System.Drawing.Point(0, 11);
            this.label_WLAN__WIRELESS1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_WLAN__WIRELESS1.Name = "label_WLAN__WIRELESS1";
            this.label_WLAN__WIRELESS1.Size = new System.Drawing.Size(380, 23);
            this.label_WLAN__WIRELESS1.TabIndex = 0;
            this.label_WLAN__WIRELESS1.Text = "   WLAN";
            // 
            // tabPage_WIRELESS2
            // 
            this.tabPage_WIRELESS2.BackColor = System.Drawing.Color.Silver;
            this.tabPage_WIRELESS2.Controls.Add(this.panel_Interface_Mode__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.panel_Network__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.button_WIRELESS2Back);
            this.tabPage_WIRELESS2.Controls.Add(this.button_WIRELESS2Submit);
            this.tabPage_WIRELESS2.Controls.Add(this.ipAddressControl_Gateway__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.ipAddressControl_Subnet_Mask__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.ipAddressControl_IP_Address__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.label_Gateway__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.label_Subnet_Mask__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.label_IP_Address__WIRELESS2);
            this.tabPage_WIRELESS2.Controls.Add(this.label_WLAN__WIRELESS2);
            this.tabPage_WIRELESS2.Location = new System.Drawing.Point(4, 22);
            this.tabPage_WIRELESS2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS2.Name = "tabPage_WIRELESS2";
            this.tabPage_WIRELESS2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS2.Size = new System.Drawing.Size(408, 302);
            this.tabPage_WIRELESS2.TabIndex = 4;
            this.tabPage_WIRELESS2.Text = "WIRELESS2";
            // 
            // panel_Interface_Mode__WIRELESS2
            // 
            this.panel_Interface_Mode__WIRELESS2.Controls.Add(this.radioButton_Wired_only__WIRELESS2);
            this.panel_Interface_Mode__WIRELESS2.Controls.Add(this.radioButton_Auto_WIRELESS2);
            this.panel_Interface_Mode__WIRELESS2.Controls.Add(this.label_Interface_Mode__WIRELESS2);
            this.panel_Interface_Mode__WIRELESS2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_Interface_Mode__WIRELESS2.Location = new System.Drawing.Point(0, 203);
            this.panel_Interface_Mode__WIRELESS2.Name = "panel_Interface_Mode__WIRELESS2";
            this.panel_Interface_Mode__WIRELESS2.Size = new System.Drawing.Size(412, 51);
            this.panel_Interface_Mode__WIRELESS2.TabIndex = 23;
            // 
            // radioButton_Wired_only__WIRELESS2
            // 
            this.radioButton_Wired_only__WIRELESS2.AutoSize = true;
            this.radioButton_Wired_only__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Wired_only__WIRELESS2.Location = new System.Drawing.Point(180, 0);
            this.radioButton_Wired_only__WIRELESS2.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Wired_only__WIRELESS2.Name = "radioButton_Wired_only__WIRELESS2";
            this.radioButton_Wired_only__WIRELESS2.Size = new System.Drawing.Size(88, 20);
            this.radioButton_Wired_only__WIRELESS2.TabIndex = 11;
            this.radioButton_Wired_only__WIRELESS2.Text = "Wired only";
            this.radioButton_Wired_only__WIRELESS2.UseVisualStyleBackColor = true;
            // 
            // radioButton_Auto_WIRELESS2
            // 
            this.radioButton_Auto_WIRELESS2.AutoSize = true;
            this.radioButton_Auto_WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Auto_WIRELESS2.Location = new System.Drawing.Point(290, 0);
            this.radioButton_Auto_WIRELESS2.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Auto_WIRELESS2.Name = "radioButton_Auto_WIRELESS2";
            this.radioButton_Auto_WIRELESS2.Size = new System.Drawing.Size(53, 20);
            this.radioButton_Auto_WIRELESS2.TabIndex = 12;
            this.radioButton_Auto_WIRELESS2.Text = "Auto";
            this.radioButton_Auto_WIRELESS2.UseVisualStyleBackColor = true;
            // 
            // label_Interface_Mode__WIRELESS2
            // 
            this.label_Interface_Mode__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Interface_Mode__WIRELESS2.Location = new System.Drawing.Point(0, 0);
            this.label_Interface_Mode__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Interface_Mode__WIRELESS2.Name = "label_Interface_Mode__WIRELESS2";
            this.label_Interface_Mode__WIRELESS2.Size = new System.Drawing.Size(176, 23);
            this.label_Interface_Mode__WIRELESS2.TabIndex = 10;
            this.label_Interface_Mode__WIRELESS2.Text = "       Interface Mode:";
            // 
            // panel_Network__WIRELESS2
            // 
            this.panel_Network__WIRELESS2.Controls.Add(this.radioButton_Static_IP__WIRELESS2);
            this.panel_Network__WIRELESS2.Controls.Add(this.radioButton_DHCP_IP__WIRELESS2);
            this.panel_Network__WIRELESS2.Controls.Add(this.label_Network__WIRELESS2);
            this.panel_Network__WIRELESS2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_Network__WIRELESS2.Location = new System.Drawing.Point(0, 51);
            this.panel_Network__WIRELESS2.Name = "panel_Network__WIRELESS2";
            this.panel_Network__WIRELESS2.Size = new System.Drawing.Size(408, 33);
            this.panel_Network__WIRELESS2.TabIndex = 17;
            // 
            // radioButton_Static_IP__WIRELESS2
            // 
            this.radioButton_Static_IP__WIRELESS2.AutoSize = true;
            this.radioButton_Static_IP__WIRELESS2.Checked = true;
            this.radioButton_Static_IP__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Static_IP__WIRELESS2.Location = new System.Drawing.Point(180, 5);
            this.radioButton_Static_IP__WIRELESS2.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Static_IP__WIRELESS2.Name = "radioButton_Static_IP__WIRELESS2";
            this.radioButton_Static_IP__WIRELESS2.Size = new System.Drawing.Size(76, 20);
            this.radioButton_Static_IP__WIRELESS2.TabIndex = 2;
            this.radioButton_Static_IP__WIRELESS2.TabStop = true;
            this.radioButton_Static_IP__WIRELESS2.Text = "Static IP";
            this.radioButton_Static_IP__WIRELESS2.UseVisualStyleBackColor = true;
            this.radioButton_Static_IP__WIRELESS2.CheckedChanged += new System.EventHandler(this.radioButton_Static_IP__WIRELESS2_CheckedChanged);
            // 
            // radioButton_DHCP_IP__WIRELESS2
            // 
            this.radioButton_DHCP_IP__WIRELESS2.AutoSize = true;
            this.radioButton_DHCP_IP__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_DHCP_IP__WIRELESS2.Location = new System.Drawing.Point(290, 5);
            this.radioButton_DHCP_IP__WIRELESS2.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_DHCP_IP__WIRELESS2.Name = "radioButton_DHCP_IP__WIRELESS2";
            this.radioButton_DHCP_IP__WIRELESS2.Size = new System.Drawing.Size(78, 20);
            this.radioButton_DHCP_IP__WIRELESS2.TabIndex = 3;
            this.radioButton_DHCP_IP__WIRELESS2.Text = "DHCP IP";
            this.radioButton_DHCP_IP__WIRELESS2.UseVisualStyleBackColor = true;
            this.radioButton_DHCP_IP__WIRELESS2.CheckedChanged += new System.EventHandler(this.radioButton_DHCP_IP__WIRELESS2_CheckedChanged);
            // 
            // label_Network__WIRELESS2
            // 
            this.label_Network__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Network__WIRELESS2.Location = new System.Drawing.Point(0, 5);
            this.label_Network__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Network__WIRELESS2.Name = "label_Network__WIRELESS2";
            this.label_Network__WIRELESS2.Size = new System.Drawing.Size(176, 23);
            this.label_Network__WIRELESS2.TabIndex = 1;
            this.label_Network__WIRELESS2.Text = "       Network:";
            // 
            // button_WIRELESS2Back
            // 
            this.button_WIRELESS2Back.Location = new System.Drawing.Point(14, 268);
            this.button_WIRELESS2Back.Margin = new System.Windows.Forms.Padding(2);
            this.button_WIRELESS2Back.Name = "button_WIRELESS2Back";
            this.button_WIRELESS2Back.Size = new System.Drawing.Size(60, 26);
            this.button_WIRELESS2Back.TabIndex = 14;
            this.button_WIRELESS2Back.Text = "<<";
            this.button_WIRELESS2Back.UseVisualStyleBackColor = true;
            this.button_WIRELESS2Back.Click += new System.EventHandler(this.button_WIRELESS2Back_Click);
            // 
            // button_WIRELESS2Submit
            // 
            this.button_WIRELESS2Submit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WIRELESS2Submit.Location = new System.Drawing.Point(336, 268);
            this.button_WIRELESS2Submit.Margin = new System.Windows.Forms.Padding(2);
            this.button_WIRELESS2Submit.Name = "button_WIRELESS2Submit";
            this.button_WIRELESS2Submit.Size = new System.Drawing.Size(60, 26);
            this.button_WIRELESS2Submit.TabIndex = 13;
            this.button_WIRELESS2Submit.Text = "Submit";
            this.button_WIRELESS2Submit.UseVisualStyleBackColor = true;
            this.button_WIRELESS2Submit.Click += new System.EventHandler(this.button_WIRELESS2Submit_Click);
            // 
            // ipAddressControl_Gateway__WIRELESS2
            // 
            this.ipAddressControl_Gateway__WIRELESS2.AllowInternalTab = false;
            this.ipAddressControl_Gateway__WIRELESS2.AutoHeight = true;
            this.ipAddressControl_Gateway__WIRELESS2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Gateway__WIRELESS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Gateway__WIRELESS2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Gateway__WIRELESS2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_Gateway__WIRELESS2.Location = new System.Drawing.Point(180, 161);
            this.ipAddressControl_Gateway__WIRELESS2.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_Gateway__WIRELESS2.Name = "ipAddressControl_Gateway__WIRELESS2";
            this.ipAddressControl_Gateway__WIRELESS2.ReadOnly = false;
            this.ipAddressControl_Gateway__WIRELESS2.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_Gateway__WIRELESS2.TabIndex = 1;
            this.ipAddressControl_Gateway__WIRELESS2.Text = "...";
            this.ipAddressControl_Gateway__WIRELESS2.TextChanged += new System.EventHandler(this.ipAddressControl_Gateway__WIRELESS2_TextChanged);
            // 
            // ipAddressControl_Subnet_Mask__WIRELESS2
            // 
            this.ipAddressControl_Subnet_Mask__WIRELESS2.AllowInternalTab = false;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.AutoHeight = true;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Location = new System.Drawing.Point(180, 124);
            this.ipAddressControl_Subnet_Mask__WIRELESS2.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Name = "ipAddressControl_Subnet_Mask__WIRELESS2";
            this.ipAddressControl_Subnet_Mask__WIRELESS2.ReadOnly = false;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_Subnet_Mask__WIRELESS2.TabIndex = 1;
            this.ipAddressControl_Subnet_Mask__WIRELESS2.Text = "...";
            this.ipAddressControl_Subnet_Mask__WIRELESS2.TextChanged += new System.EventHandler(this.ipAddressControl_Subnet_Mask__WIRELESS2_TextChanged);
            // 
            // ipAddressControl_IP_Address__WIRELESS2
            // 
            this.ipAddressControl_IP_Address__WIRELESS2.AllowInternalTab = false;
            this.ipAddressControl_IP_Address__WIRELESS2.AutoHeight = true;
            this.ipAddressControl_IP_Address__WIRELESS2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_IP_Address__WIRELESS2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_IP_Address__WIRELESS2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_IP_Address__WIRELESS2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressControl_IP_Address__WIRELESS2.Location = new System.Drawing.Point(180, 89);
            this.ipAddressControl_IP_Address__WIRELESS2.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipAddressControl_IP_Address__WIRELESS2.Name = "ipAddressControl_IP_Address__WIRELESS2";
            this.ipAddressControl_IP_Address__WIRELESS2.ReadOnly = false;
            this.ipAddressControl_IP_Address__WIRELESS2.Size = new System.Drawing.Size(193, 21);
            this.ipAddressControl_IP_Address__WIRELESS2.TabIndex = 1;
            this.ipAddressControl_IP_Address__WIRELESS2.Text = "...";
            this.ipAddressControl_IP_Address__WIRELESS2.TextChanged += new System.EventHandler(this.ipAddressControl_IP_Address__WIRELESS2_TextChanged);
            // 
            // label_Gateway__WIRELESS2
            // 
            this.label_Gateway__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Gateway__WIRELESS2.Location = new System.Drawing.Point(0, 161);
            this.label_Gateway__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Gateway__WIRELESS2.Name = "label_Gateway__WIRELESS2";
            this.label_Gateway__WIRELESS2.Size = new System.Drawing.Size(176, 23);
            this.label_Gateway__WIRELESS2.TabIndex = 8;
            this.label_Gateway__WIRELESS2.Text = "       Gateway:";
            // 
            // label_Subnet_Mask__WIRELESS2
            // 
            this.label_Subnet_Mask__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Subnet_Mask__WIRELESS2.Location = new System.Drawing.Point(0, 125);
            this.label_Subnet_Mask__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Subnet_Mask__WIRELESS2.Name = "label_Subnet_Mask__WIRELESS2";
            this.label_Subnet_Mask__WIRELESS2.Size = new System.Drawing.Size(176, 23);
            this.label_Subnet_Mask__WIRELESS2.TabIndex = 6;
            this.label_Subnet_Mask__WIRELESS2.Text = "       Subnet Mask:";
            // 
            // label_IP_Address__WIRELESS2
            // 
            this.label_IP_Address__WIRELESS2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_IP_Address__WIRELESS2.Location = new System.Drawing.Point(0, 91);
            this.label_IP_Address__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_IP_Address__WIRELESS2.Name = "label_IP_Address__WIRELESS2";
            this.label_IP_Address__WIRELESS2.Size = new System.Drawing.Size(176, 23);
            this.label_IP_Address__WIRELESS2.TabIndex = 4;
            this.label_IP_Address__WIRELESS2.Text = "       IP Address:";
            // 
            // label_WLAN__WIRELESS2
            // 
            this.label_WLAN__WIRELESS2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_WLAN__WIRELESS2.Location = new System.Drawing.Point(0, 11);
            this.label_WLAN__WIRELESS2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_WLAN__WIRELESS2.Name = "label_WLAN__WIRELESS2";
            this.label_WLAN__WIRELESS2.Size = new System.Drawing.Size(380, 23);
            this.label_WLAN__WIRELESS2.TabIndex = 0;
            this.label_WLAN__WIRELESS2.Text = "   WLAN";
            // 
            // tabPage_WIRELESS3
            // 
            this.tabPage_WIRELESS3.BackColor = System.Drawing.Color.Silver;
            this.tabPage_WIRELESS3.Controls.Add(this.button_Finish);
            this.tabPage_WIRELESS3.Controls.Add(this.button_TEST);
            this.tabPage_WIRELESS3.Controls.Add(this.TextBox_WireLessMac);
            this.tabPage_WIRELESS3.Controls.Add(this.label_MAC__WIRELESS3);
            this.tabPage_WIRELESS3.Location = new System.Drawing.Point(4, 22);
            this.tabPage_WIRELESS3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS3.Name = "tabPage_WIRELESS3";
            this.tabPage_WIRELESS3.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_WIRELESS3.Size = new System.Drawing.Size(408, 302);
            this.tabPage_WIRELESS3.TabIndex = 5;
            this.tabPage_WIRELESS3.Text = "WIRELESS2";
            // 
            // button_Finish
            // 
            this.button_Finish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Finish.Location = new System.Drawing.Point(129, 172);
            this.button_Finish.Margin = new System.Windows.Forms.Padding(2);
            this.button_Finish.Name = "button_Finish";
            this.button_Finish.Size = new System.Drawing.Size(178, 26);
            this.button_Finish.TabIndex = 3;
            this.button_Finish.Text = "Finish";
            this.button_Finish.UseVisualStyleBackColor = true;
            this.button_Finish.Click += new System.EventHandler(this.button_Finish_Click);
            // 
            // button_TEST
            // 
            this.button_TEST.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_TEST.Location = new System.Drawing.Point(129, 133);
            this.button_TEST.Margin = new System.Windows.Forms.Padding(2);
            this.button_TEST.Name = "button_TEST";
            this.button_TEST.Size = new System.Drawing.Size(178, 26);
            this.button_TEST.TabIndex = 2;
            this.button_TEST.Text = "TEST";
            this.button_TEST.UseVisualStyleBackColor = true;
            this.button_TEST.Click += new System.EventHandler(this.button_TEST_Click);
            // 
            // TextBox_WireLessMac
            // 
            this.TextBox_WireLessMac.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.TextBox_WireLessMac.Location = new System.Drawing.Point(129, 94);
            this.TextBox_WireLessMac.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_WireLessMac.Name = "TextBox_WireLessMac";
            this.TextBox_WireLessMac.ReadOnly = true;
            this.TextBox_WireLessMac.Size = new System.Drawing.Size(178, 23);
            this.TextBox_WireLessMac.TabIndex = 1;
            this.TextBox_WireLessMac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MAC__WIRELESS3
            // 
            this.label_MAC__WIRELESS3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MAC__WIRELESS3.Location = new System.Drawing.Point(3, 95);
            this.label_MAC__WIRELESS3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MAC__WIRELESS3.Name = "label_MAC__WIRELESS3";
            this.label_MAC__WIRELESS3.Size = new System.Drawing.Size(122, 23);
            this.label_MAC__WIRELESS3.TabIndex = 0;
            this.label_MAC__WIRELESS3.Text = "                  MAC:";
            // 
            // tabPage_BATCH
            // 
            this.tabPage_BATCH.BackColor = System.Drawing.Color.Silver;
            this.tabPage_BATCH.Controls.Add(this.button_Back__BATCH);
            this.tabPage_BATCH.Controls.Add(this.button_Next__BATCH);
            this.tabPage_BATCH.Controls.Add(this.label_Batch__BATCH);
            this.tabPage_BATCH.Controls.Add(this.radioButton_Batch_Factory_Default__BATCH);
            this.tabPage_BATCH.Controls.Add(this.radioButton_Batch_Restore_Setting__BATCH);
            this.tabPage_BATCH.Controls.Add(this.radioButton_Batch_Backup_Setting__BATCH);
            this.tabPage_BATCH.Controls.Add(this.radioButton_Batch_Firmware_Upgrade__BATCH);
            this.tabPage_BATCH.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BATCH.Name = "tabPage_BATCH";
            this.tabPage_BATCH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BATCH.Size = new System.Drawing.Size(408, 302);
            this.tabPage_BATCH.TabIndex = 6;
            this.tabPage_BATCH.Text = "BATCH";
            // 
            // button_Back__BATCH
            // 
            this.button_Back__BATCH.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH.Name = "button_Back__BATCH";
            this.button_Back__BATCH.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH.TabIndex = 6;
            this.button_Back__BATCH.Text = "<<";
            this.button_Back__BATCH.UseVisualStyleBackColor = true;
            this.button_Back__BATCH.Click += new System.EventHandler(this.button_Back__BATCH_Click);
            // 
            // button_Next__BATCH
            // 
            this.button_Next__BATCH.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Next__BATCH.Location = new System.Drawing.Point(336, 268);
            this.button_Next__BATCH.Name = "button_Next__BATCH";
            this.button_Next__BATCH.Size = new System.Drawing.Size(60, 26);
            this.button_Next__BATCH.TabIndex = 5;
            this.button_Next__BATCH.Text = ">>";
            this.button_Next__BATCH.UseVisualStyleBackColor = true;
            this.button_Next__BATCH.Click += new System.EventHandler(this.button_Next__BATCH_Click);
            // 
            // label_Batch__BATCH
            // 
            this.label_Batch__BATCH.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Batch__BATCH.Location = new System.Drawing.Point(0, 11);
            this.label_Batch__BATCH.Name = "label_Batch__BATCH";
            this.label_Batch__BATCH.Size = new System.Drawing.Size(380, 23);
            this.label_Batch__BATCH.TabIndex = 4;
            this.label_Batch__BATCH.Text = "   Batch";
            // 
            // radioButton_Batch_Factory_Default__BATCH
            // 
            this.radioButton_Batch_Factory_Default__BATCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Batch_Factory_Default__BATCH.Location = new System.Drawing.Point(43, 144);
            this.radioButton_Batch_Factory_Default__BATCH.Name = "radioButton_Batch_Factory_Default__BATCH";
            this.radioButton_Batch_Factory_Default__BATCH.Size = new System.Drawing.Size(312, 23);
            this.radioButton_Batch_Factory_Default__BATCH.TabIndex = 3;
            this.radioButton_Batch_Factory_Default__BATCH.TabStop = true;
            this.radioButton_Batch_Factory_Default__BATCH.Text = "Batch Factory Default";
            this.radioButton_Batch_Factory_Default__BATCH.UseVisualStyleBackColor = true;
            // 
            // radioButton_Batch_Restore_Setting__BATCH
            // 
            this.radioButton_Batch_Restore_Setting__BATCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Batch_Restore_Setting__BATCH.Location = new System.Drawing.Point(43, 114);
            this.radioButton_Batch_Restore_Setting__BATCH.Name = "radioButton_Batch_Restore_Setting__BATCH";
            this.radioButton_Batch_Restore_Setting__BATCH.Size = new System.Drawing.Size(312, 23);
            this.radioButton_Batch_Restore_Setting__BATCH.TabIndex = 2;
            this.radioButton_Batch_Restore_Setting__BATCH.TabStop = true;
            this.radioButton_Batch_Restore_Setting__BATCH.Text = "Batch Restore Setting";
            this.radioButton_Batch_Restore_Setting__BATCH.UseVisualStyleBackColor = true;
            // 
            // radioButton_Batch_Backup_Setting__BATCH
            // 
            this.radioButton_Batch_Backup_Setting__BATCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Batch_Backup_Setting__BATCH.Location = new System.Drawing.Point(43, 84);
            this.radioButton_Batch_Backup_Setting__BATCH.Name = "radioButton_Batch_Backup_Setting__BATCH";
            this.radioButton_Batch_Backup_Setting__BATCH.Size = new System.Drawing.Size(312, 23);
            this.radioButton_Batch_Backup_Setting__BATCH.TabIndex = 1;
            this.radioButton_Batch_Backup_Setting__BATCH.TabStop = true;
            this.radioButton_Batch_Backup_Setting__BATCH.Text = "Batch Backup Setting";
            this.radioButton_Batch_Backup_Setting__BATCH.UseVisualStyleBackColor = true;
            // 
            // radioButton_Batch_Firmware_Upgrade__BATCH
            // 
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Checked = true;
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Location = new System.Drawing.Point(43, 54);
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Name = "radioButton_Batch_Firmware_Upgrade__BATCH";
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Size = new System.Drawing.Size(312, 23);
            this.radioButton_Batch_Firmware_Upgrade__BATCH.TabIndex = 0;
            this.radioButton_Batch_Firmware_Upgrade__BATCH.TabStop = true;
            this.radioButton_Batch_Firmware_Upgrade__BATCH.Text = "Batch Firmware Upgrade";
            this.radioButton_Batch_Firmware_Upgrade__BATCH.UseVisualStyleBackColor = true;
            // 
            // tabPage_BATCH_FIRMWARE
            // 
            this.tabPage_BATCH_FIRMWARE.BackColor = System.Drawing.Color.Silver;
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.button_Back__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.button_Apply__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.textBox_Path__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.button_Browse__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.label_Firmware_Image_Path__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Controls.Add(this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE);
            this.tabPage_BATCH_FIRMWARE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BATCH_FIRMWARE.Name = "tabPage_BATCH_FIRMWARE";
            this.tabPage_BATCH_FIRMWARE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BATCH_FIRMWARE.Size = new System.Drawing.Size(408, 302);
            this.tabPage_BATCH_FIRMWARE.TabIndex = 7;
            this.tabPage_BATCH_FIRMWARE.Text = "FIRMWARE";
            // 
            // button_Back__BATCH_FIRMWARE
            // 
            this.button_Back__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH_FIRMWARE.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH_FIRMWARE.Name = "button_Back__BATCH_FIRMWARE";
            this.button_Back__BATCH_FIRMWARE.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH_FIRMWARE.TabIndex = 5;
            this.button_Back__BATCH_FIRMWARE.Text = "<<";
            this.button_Back__BATCH_FIRMWARE.UseVisualStyleBackColor = true;
            this.button_Back__BATCH_FIRMWARE.Click += new System.EventHandler(this.button_Back__BATCH_FIRMWARE_Click);
            // 
            // button_Apply__BATCH_FIRMWARE
            // 
            this.button_Apply__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply__BATCH_FIRMWARE.Location = new System.Drawing.Point(336, 268);
            this.button_Apply__BATCH_FIRMWARE.Name = "button_Apply__BATCH_FIRMWARE";
            this.button_Apply__BATCH_FIRMWARE.Size = new System.Drawing.Size(60, 26);
            this.button_Apply__BATCH_FIRMWARE.TabIndex = 4;
            this.button_Apply__BATCH_FIRMWARE.Text = "Apply";
            this.button_Apply__BATCH_FIRMWARE.UseVisualStyleBackColor = true;
            this.button_Apply__BATCH_FIRMWARE.Click += new System.EventHandler(this.button_Apply__BATCH_FIRMWARE_Click);
            // 
            // textBox_Path__BATCH_FIRMWARE
            // 
            this.textBox_Path__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Path__BATCH_FIRMWARE.Location = new System.Drawing.Point(174, 102);
            this.textBox_Path__BATCH_FIRMWARE.Name = "textBox_Path__BATCH_FIRMWARE";
            this.textBox_Path__BATCH_FIRMWARE.ReadOnly = true;
            this.textBox_Path__BATCH_FIRMWARE.Size = new System.Drawing.Size(147, 21);
            this.textBox_Path__BATCH_FIRMWARE.TabIndex = 3;
            // 
            // button_Browse__BATCH_FIRMWARE
            // 
            this.button_Browse__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Browse__BATCH_FIRMWARE.Location = new System.Drawing.Point(327, 101);
            this.button_Browse__BATCH_FIRMWARE.Name = "button_Browse__BATCH_FIRMWARE";
            this.button_Browse__BATCH_FIRMWARE.Size = new System.Drawing.Size(75, 26);
            this.button_Browse__BATCH_FIRMWARE.TabIndex = 2;
            this.button_Browse__BATCH_FIRMWARE.Text = "Browse";
            this.button_Browse__BATCH_FIRMWARE.UseVisualStyleBackColor = true;
            this.button_Browse__BATCH_FIRMWARE.Click += new System.EventHandler(this.button_Browse__BATCH_FIRMWARE_Click);
            // 
            // label_Firmware_Image_Path__BATCH_FIRMWARE
            // 
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.Location = new System.Drawing.Point(11, 105);
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.Name = "label_Firmware_Image_Path__BATCH_FIRMWARE";
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.Size = new System.Drawing.Size(159, 26);
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.TabIndex = 1;
            this.label_Firmware_Image_Path__BATCH_FIRMWARE.Text = "Firmware Image Path";
            // 
            // label_Batch_Firmware_Upgrade__BATCH_FIRMWARE
            // 
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.Location = new System.Drawing.Point(0, 11);
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.Name = "label_Batch_Firmware_Upgrade__BATCH_FIRMWARE";
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.Size = new System.Drawing.Size(380, 23);
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.TabIndex = 0;
            this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE.Text = "   Batch Firmware Upgrade";
            // 
            // tabPage_BATCH_BACKUP
            // 
            this.tabPage_BATCH_BACKUP.BackColor = System.Drawing.Color.Silver;
            this.tabPage_BATCH_BACKUP.Controls.Add(this.button_Back__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.label_NamingRule__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.label_Save_File_Path__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.button_Apply__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.textBox_Path__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.button_Browse__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Controls.Add(this.label_Batch_Backup_Setting__BATCH_BACKUP);
            this.tabPage_BATCH_BACKUP.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BATCH_BACKUP.Name = "tabPage_BATCH_BACKUP";
            this.tabPage_BATCH_BACKUP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BATCH_BACKUP.Size = new System.Drawing.Size(408, 302);
            this.tabPage_BATCH_BACKUP.TabIndex = 8;
            this.tabPage_BATCH_BACKUP.Text = "BACKUP";
            // 
            // button_Back__BATCH_BACKUP
            // 
            this.button_Back__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH_BACKUP.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH_BACKUP.Name = "button_Back__BATCH_BACKUP";
            this.button_Back__BATCH_BACKUP.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH_BACKUP.TabIndex = 7;
            this.button_Back__BATCH_BACKUP.Text = "<<";
            this.button_Back__BATCH_BACKUP.UseVisualStyleBackColor = true;
            this.button_Back__BATCH_BACKUP.Click += new System.EventHandler(this.button_Back__BATCH_BACKUP_Click);
            // 
            // label_NamingRule__BATCH_BACKUP
            // 
            this.label_NamingRule__BATCH_BACKUP.AutoSize = true;
            this.label_NamingRule__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NamingRule__BATCH_BACKUP.Location = new System.Drawing.Point(11, 163);
            this.label_NamingRule__BATCH_BACKUP.Name = "label_NamingRule__BATCH_BACKUP";
            this.label_NamingRule__BATCH_BACKUP.Size = new System.Drawing.Size(260, 16);
            this.label_NamingRule__BATCH_BACKUP.TabIndex = 6;
            this.label_NamingRule__BATCH_BACKUP.Text = "Backup File Naming Rule: Mac_Backup.bin";
            // 
            // label_Save_File_Path__BATCH_BACKUP
            // 
            this.label_Save_File_Path__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Save_File_Path__BATCH_BACKUP.Location = new System.Drawing.Point(11, 105);
            this.label_Save_File_Path__BATCH_BACKUP.Name = "label_Save_File_Path__BATCH_BACKUP";
            this.label_Save_File_Path__BATCH_BACKUP.Size = new System.Drawing.Size(159, 26);
            this.label_Save_File_Path__BATCH_BACKUP.TabIndex = 5;
            this.label_Save_File_Path__BATCH_BACKUP.Text = "Save File Path";
            // 
            // button_Apply__BATCH_BACKUP
            // 
            this.button_Apply__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply__BATCH_BACKUP.Location = new System.Drawing.Point(336, 268);
            this.button_Apply__BATCH_BACKUP.Name = "button_Apply__BATCH_BACKUP";
            this.button_Apply__BATCH_BACKUP.Size = new System.Drawing.Size(60, 26);
            this.button_Apply__BATCH_BACKUP.TabIndex = 3;
            this.button_Apply__BATCH_BACKUP.Text = "Apply";
            this.button_Apply__BATCH_BACKUP.UseVisualStyleBackColor = true;
            this.button_Apply__BATCH_BACKUP.Click += new System.EventHandler(this.button_Apply__BATCH_BACKUP_Click);
            // 
            // textBox_Path__BATCH_BACKUP
            // 
            this.textBox_Path__BATCH_BACKUP.Location = new System.Drawing.Point(174, 102);
            this.textBox_Path__BATCH_BACKUP.Name = "textBox_Path__BATCH_BACKUP";
            this.textBox_Path__BATCH_BACKUP.ReadOnly = true;
            this.textBox_Path__BATCH_BACKUP.Size = new System.Drawing.Size(147, 22);
            this.textBox_Path__BATCH_BACKUP.TabIndex = 2;
            // 
            // button_Browse__BATCH_BACKUP
            // 
            this.button_Browse__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Browse__BATCH_BACKUP.Location = new System.Drawing.Point(327, 101);
            this.button_Browse__BATCH_BACKUP.Name = "button_Browse__BATCH_BACKUP";
            this.button_Browse__BATCH_BACKUP.Size = new System.Drawing.Size(75, 26);
            this.button_Browse__BATCH_BACKUP.TabIndex = 1;
            this.button_Browse__BATCH_BACKUP.Text = "Browse";
            this.button_Browse__BATCH_BACKUP.UseVisualStyleBackColor = true;
            this.button_Browse__BATCH_BACKUP.Click += new System.EventHandler(this.button_Browse__BATCH_BACKUP_Click);
            // 
            // label_Batch_Backup_Setting__BATCH_BACKUP
            // 
            this.label_Batch_Backup_Setting__BATCH_BACKUP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Batch_Backup_Setting__BATCH_BACKUP.Location = new System.Drawing.Point(0, 11);
            this.label_Batch_Backup_Setting__BATCH_BACKUP.Name = "label_Batch_Backup_Setting__BATCH_BACKUP";
            this.label_Batch_Backup_Setting__BATCH_BACKUP.Size = new System.Drawing.Size(380, 23);
            this.label_Batch_Backup_Setting__BATCH_BACKUP.TabIndex = 0;
            this.label_Batch_Backup_Setting__BATCH_BACKUP.Text = "   Batch Backup Setting";
            // 
            // tabPage_RESTORE
            // 
            this.tabPage_RESTORE.BackColor = System.Drawing.Color.Silver;
            this.tabPage_RESTORE.Controls.Add(this.label_Save_File_Path__BATCH_RESTORE);
            this.tabPage_RESTORE.Controls.Add(this.button_Back__BATCH_RESTORE);
            this.tabPage_RESTORE.Controls.Add(this.button_Apply__BATCH_RESTORE);
            this.tabPage_RESTORE.Controls.Add(this.textBox_Path__BATCH_RESTORE);
            this.tabPage_RESTORE.Controls.Add(this.button_Browse__BATCH_RESTORE);
            this.tabPage_RESTORE.Controls.Add(this.label_Batch_Restore_Setting__BATCH_RESTORE);
            this.tabPage_RESTORE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_RESTORE.Name = "tabPage_RESTORE";
            this.tabPage_RESTORE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_RESTORE.Size = new System.Drawing.Size(408, 302);
            this.tabPage_RESTORE.TabIndex = 9;
            this.tabPage_RESTORE.Text = "RESTORE";
            // 
            // label_Save_File_Path__BATCH_RESTORE
            // 
            this.label_Save_File_Path__BATCH_RESTORE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Save_File_Path__BATCH_RESTORE.Location = new System.Drawing.Point(11, 105);
            this.label_Save_File_Path__BATCH_RESTORE.Name = "label_Save_File_Path__BATCH_RESTORE";
            this.label_Save_File_Path__BATCH_RESTORE.Size = new System.Drawing.Size(159, 26);
            this.label_Save_File_Path__BATCH_RESTORE.TabIndex = 5;
            this.label_Save_File_Path__BATCH_RESTORE.Text = "Save File Path";
            // 
            // button_Back__BATCH_RESTORE
            // 
            this.button_Back__BATCH_RESTORE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH_RESTORE.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH_RESTORE.Name = "button_Back__BATCH_RESTORE";
            this.button_Back__BATCH_RESTORE.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH_RESTORE.TabIndex = 4;
            this.button_Back__BATCH_RESTORE.Text = "<<";
            this.button_Back__BATCH_RESTORE.UseVisualStyleBackColor = true;
            this.button_Back__BATCH_RESTORE.Click += new System.EventHandler(this.button_Back__BATCH_RESTORE_Click);
            // 
            // button_Apply__BATCH_RESTORE
            // 
            this.button_Apply__BATCH_RESTORE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply__BATCH_RESTORE.Location = new System.Drawing.Point(336, 268);
            this.button_Apply__BATCH_RESTORE.Name = "button_Apply__BATCH_RESTORE";
            this.button_Apply__BATCH_RESTORE.Size = new System.Drawing.Size(60, 26);
            this.button_Apply__BATCH_RESTORE.TabIndex = 3;
            this.button_Apply__BATCH_RESTORE.Text = "Apply";
            this.button_Apply__BATCH_RESTORE.UseVisualStyleBackColor = true;
            this.button_Apply__BATCH_RESTORE.Click += new System.EventHandler(this.button_Apply__BATCH_RESTORE_Click);
            // 
            // textBox_Path__BATCH_RESTORE
            // 
            this.textBox_Path__BATCH_RESTORE.Location = new System.Drawing.Point(174, 102);
            this.textBox_Path__BATCH_RESTORE.Name = "textBox_Path__BATCH_RESTORE";
            this.textBox_Path__BATCH_RESTORE.ReadOnly = true;
            this.textBox_Path__BATCH_RESTORE.Size = new System.Drawing.Size(147, 22);
            this.textBox_Path__BATCH_RESTORE.TabIndex = 2;
            // 
            // button_Browse__BATCH_RESTORE
            // 
            this.button_Browse__BATCH_RESTORE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Browse__BATCH_RESTORE.Location = new System.Drawing.Point(327, 101);
            this.button_Browse__BATCH_RESTORE.Name = "button_Browse__BATCH_RESTORE";
            this.button_Browse__BATCH_RESTORE.Size = new System.Drawing.Size(75, 26);
            this.button_Browse__BATCH_RESTORE.TabIndex = 1;
            this.button_Browse__BATCH_RESTORE.Text = "Browse";
            this.button_Browse__BATCH_RESTORE.UseVisualStyleBackColor = true;
            this.button_Browse__BATCH_RESTORE.Click += new System.EventHandler(this.button_Browse__BATCH_RESTORE_Click);
            // 
            // label_Batch_Restore_Setting__BATCH_RESTORE
            // 
            this.label_Batch_Restore_Setting__BATCH_RESTORE.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Batch_Restore_Setting__BATCH_RESTORE.Location = new System.Drawing.Point(0, 11);
            this.label_Batch_Restore_Setting__BATCH_RESTORE.Name = "label_Batch_Restore_Setting__BATCH_RESTORE";
            this.label_Batch_Restore_Setting__BATCH_RESTORE.Size = new System.Drawing.Size(380, 23);
            this.label_Batch_Restore_Setting__BATCH_RESTORE.TabIndex = 0;
            this.label_Batch_Restore_Setting__BATCH_RESTORE.Text = "   Batch Restore Setting";
            // 
            // tabPage_FACTORY
            // 
            this.tabPage_FACTORY.BackColor = System.Drawing.Color.Silver;
            this.tabPage_FACTORY.Controls.Add(this.textBox_ResetMessage__BATCH_FACTORY);
            this.tabPage_FACTORY.Controls.Add(this.button_Back__BATCH_FACTORY);
            this.tabPage_FACTORY.Controls.Add(this.button_Apply__BATCH_FACTORY);
            this.tabPage_FACTORY.Controls.Add(this.label_Batch_Factory_Default__BATCH_FACTORY);
            this.tabPage_FACTORY.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FACTORY.Name = "tabPage_FACTORY";
            this.tabPage_FACTORY.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FACTORY.Size = new System.Drawing.Size(408, 302);
            this.tabPage_FACTORY.TabIndex = 10;
            this.tabPage_FACTORY.Text = "FACTORY";
            // 
            // textBox_ResetMessage__BATCH_FACTORY
            // 
            this.textBox_ResetMessage__BATCH_FACTORY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ResetMessage__BATCH_FACTORY.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ResetMessage__BATCH_FACTORY.Location = new System.Drawing.Point(14, 57);
            this.textBox_ResetMessage__BATCH_FACTORY.Multiline = true;
            this.textBox_ResetMessage__BATCH_FACTORY.Name = "textBox_ResetMessage__BATCH_FACTORY";
            this.textBox_ResetMessage__BATCH_FACTORY.ReadOnly = true;
            this.textBox_ResetMessage__BATCH_FACTORY.Size = new System.Drawing.Size(382, 166);
            this.textBox_ResetMessage__BATCH_FACTORY.TabIndex = 3;
            this.textBox_ResetMessage__BATCH_FACTORY.Text = resources.GetString("textBox_ResetMessage__BATCH_FACTORY.Text");
            // 
            // button_Back__BATCH_FACTORY
            // 
            this.button_Back__BATCH_FACTORY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH_FACTORY.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH_FACTORY.Name = "button_Back__BATCH_FACTORY";
            this.button_Back__BATCH_FACTORY.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH_FACTORY.TabIndex = 2;
            this.button_Back__BATCH_FACTORY.Text = "<<";
            this.button_Back__BATCH_FACTORY.UseVisualStyleBackColor = true;
            this.button_Back__BATCH_FACTORY.Click += new System.EventHandler(this.button_Back__BATCH_FACTORY_Click);
            // 
            // button_Apply__BATCH_FACTORY
            // 
            this.button_Apply__BATCH_FACTORY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply__BATCH_FACTORY.Location = new System.Drawing.Point(336, 268);
            this.button_Apply__BATCH_FACTORY.Name = "button_Apply__BATCH_FACTORY";
            this.button_Apply__BATCH_FACTORY.Size = new System.Drawing.Size(60, 26);
            this.button_Apply__BATCH_FACTORY.TabIndex = 1;
            this.button_Apply__BATCH_FACTORY.Text = "Apply";
            this.button_Apply__BATCH_FACTORY.UseVisualStyleBackColor = true;
            this.button_Apply__BATCH_FACTORY.Click += new System.EventHandler(this.button_Apply__BATCH_FACTORY_Click);
            // 
            // label_Batch_Factory_Default__BATCH_FACTORY
            // 
            this.label_Batch_Factory_Default__BATCH_FACTORY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Batch_Factory_Default__BATCH_FACTORY.Location = new System.Drawing.Point(0, 11);
            this.label_Batch_Factory_Default__BATCH_FACTORY.Name = "label_Batch_Factory_Default__BATCH_FACTORY";
            this.label_Batch_Factory_Default__BATCH_FACTORY.Size = new System.Drawing.Size(380, 23);
            this.label_Batch_Factory_Default__BATCH_FACTORY.TabIndex = 0;
            this.label_Batch_Factory_Default__BATCH_FACTORY.Text = "   Batch Factory Default";
            // 
            // tabPage_BATCH_DONE
            // 
            this.tabPage_BATCH_DONE.BackColor = System.Drawing.Color.Silver;
            this.tabPage_BATCH_DONE.Controls.Add(this.label_Summary_BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.label_FailCount_BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.label_SuccessCount_BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.label_Fail_BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.label_Success_BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.button_Finish__BATCH_DONE);
            this.tabPage_BATCH_DONE.Controls.Add(this.button_Back__BATCH_DONE);
            this.tabPage_BATCH_DONE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BATCH_DONE.Name = "tabPage_BATCH_DONE";
            this.tabPage_BATCH_DONE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BATCH_DONE.Size = new System.Drawing.Size(408, 302);
            this.tabPage_BATCH_DONE.TabIndex = 11;
            this.tabPage_BATCH_DONE.Text = "DONE";
            // 
            // label_Summary_BATCH_DONE
            // 
            this.label_Summary_BATCH_DONE.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Summary_BATCH_DONE.Location = new System.Drawing.Point(0, 11);
            this.label_Summary_BATCH_DONE.Name = "label_Summary_BATCH_DONE";
            this.label_Summary_BATCH_DONE.Size = new System.Drawing.Size(380, 23);
            this.label_Summary_BATCH_DONE.TabIndex = 6;
            this.label_Summary_BATCH_DONE.Text = "   Summary";
            // 
            // label_FailCount_BATCH_DONE
            // 
            this.label_FailCount_BATCH_DONE.AutoSize = true;
            this.label_FailCount_BATCH_DONE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FailCount_BATCH_DONE.Location = new System.Drawing.Point(228, 161);
            this.label_FailCount_BATCH_DONE.Name = "label_FailCount_BATCH_DONE";
            this.label_FailCount_BATCH_DONE.Size = new System.Drawing.Size(15, 16);
            this.label_FailCount_BATCH_DONE.TabIndex = 5;
            this.label_FailCount_BATCH_DONE.Text = "0";
            // 
            // label_SuccessCount_BATCH_DONE
            // 
            this.label_SuccessCount_BATCH_DONE.AutoSize = true;
            this.label_SuccessCount_BATCH_DONE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SuccessCount_BATCH_DONE.Location = new System.Drawing.Point(228, 108);
            this.label_SuccessCount_BATCH_DONE.Name = "label_SuccessCount_BATCH_DONE";
            this.label_SuccessCount_BATCH_DONE.Size = new System.Drawing.Size(15, 16);
            this.label_SuccessCount_BATCH_DONE.TabIndex = 4;
            this.label_SuccessCount_BATCH_DONE.Text = "0";
            // 
            // label_Fail_BATCH_DONE
            // 
            this.label_Fail_BATCH_DONE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fail_BATCH_DONE.Location = new System.Drawing.Point(141, 161);
            this.label_Fail_BATCH_DONE.Name = "label_Fail_BATCH_DONE";
            this.label_Fail_BATCH_DONE.Size = new System.Drawing.Size(75, 26);
            this.label_Fail_BATCH_DONE.TabIndex = 3;
            this.label_Fail_BATCH_DONE.Text = "Fail:";
            // 
            // label_Success_BATCH_DONE
            // 
            this.label_Success_BATCH_DONE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Success_BATCH_DONE.Location = new System.Drawing.Point(141, 106);
            this.label_Success_BATCH_DONE.Name = "label_Success_BATCH_DONE";
            this.label_Success_BATCH_DONE.Size = new System.Drawing.Size(75, 26);
            this.label_Success_BATCH_DONE.TabIndex = 2;
            this.label_Success_BATCH_DONE.Text = "Success:";
            // 
            // button_Finish__BATCH_DONE
            // 
            this.button_Finish__BATCH_DONE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Finish__BATCH_DONE.Location = new System.Drawing.Point(336, 268);
            this.button_Finish__BATCH_DONE.Name = "button_Finish__BATCH_DONE";
            this.button_Finish__BATCH_DONE.Size = new System.Drawing.Size(60, 26);
            this.button_Finish__BATCH_DONE.TabIndex = 1;
            this.button_Finish__BATCH_DONE.Text = "Finish";
            this.button_Finish__BATCH_DONE.UseVisualStyleBackColor = true;
            this.button_Finish__BATCH_DONE.Click += new System.EventHandler(this.button_Finish__BATCH_DONE_Click);
            // 
            // button_Back__BATCH_DONE
            // 
            this.button_Back__BATCH_DONE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Back__BATCH_DONE.Location = new System.Drawing.Point(14, 268);
            this.button_Back__BATCH_DONE.Name = "button_Back__BATCH_DONE";
            this.button_Back__BATCH_DONE.Size = new System.Drawing.Size(60, 26);
            this.button_Back__BATCH_DONE.TabIndex = 0;
            this.button_Back__BATCH_DONE.Text = "<<";
            this.button_Back__BATCH_DONE.UseVisualStyleBackColor = true;
            this.button_Back__BATCH_DONE.Visible = false;
            this.button_Back__BATCH_DONE.Click += new System.EventHandler(this.button_Back__BATCH_DONE_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(710, 322);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // right
            // 
            this.right.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.right.Location = new System.Drawing.Point(338, 786);
            this.right.Margin = new System.Windows.Forms.Padding(2);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(60, 18);
            this.right.TabIndex = 15;
            this.right.Text = "→";
            this.right.UseVisualStyleBackColor = true;
            this.right.Visible = false;
            this.right.Click += new System.EventHandler(this.right_Click);
            // 
            // left
            // 
            this.left.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.left.Location = new System.Drawing.Point(253, 786);
            this.left.Margin = new System.Windows.Forms.Padding(2);
            this.left.Name = "left";
            this.left.Size = new System.Drawing.Size(60, 18);
            this.left.TabIndex = 16;
            this.left.Text = "←";
            this.left.UseVisualStyleBackColor = true;
            this.left.Visible = false;
            this.left.Click += new System.EventHandler(this.left_Click);
            // 
            // up
            // 
            this.up.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.up.Location = new System.Drawing.Point(354, 773);
            this.up.Margin = new System.Windows.Forms.Padding(2);
            this.up.Name = "up";
            this.up.Size = new System.Drawing.Size(60, 18);
            this.up.TabIndex = 17;
            this.up.Text = "↑";
            this.up.UseVisualStyleBackColor = true;
            this.up.Visible = false;
            this.up.Click += new System.EventHandler(this.up_Click);
            // 
            // down
            // 
            this.down.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.down.Location = new System.Drawing.Point(298, 809);
            this.down.Margin = new System.Windows.Forms.Padding(2);
            this.down.Name = "down";
            this.down.Size = new System.Drawing.Size(60, 18);
            this.down.TabIndex = 18;
            this.down.Text = "↓";
            this.down.UseVisualStyleBackColor = true;
            this.down.Visible = false;
            this.down.Click += new System.EventHandler(this.down_Click);
            // 
            // location
            // 
            this.location.AutoSize = true;
            this.location.Location = new System.Drawing.Point(446, 773);
            this.location.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(42, 12);
            this.location.TabIndex = 19;
            this.location.Text = "location";
            this.location.Visible = false;
            // 
            // labelChooser
            // 
            this.labelChooser.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.labelChooser.Location = new System.Drawing.Point(113, 786);
            this.labelChooser.Margin = new System.Windows.Forms.Padding(2);
            this.labelChooser.Name = "labelChooser";
            this.labelChooser.Size = new System.Drawing.Size(118, 18);
            this.labelChooser.TabIndex = 20;
            this.labelChooser.Text = "labelChooser";
            this.labelChooser.UseVisualStyleBackColor = true;
            this.labelChooser.Visible = false;
            this.labelChooser.Click += new System.EventHandler(this.labelChooser_Click);
            // 
            // locationBox
            // 
            this.locationBox.Location = new System.Drawing.Point(437, 798);
            this.locationBox.Margin = new System.Windows.Forms.Padding(2);
            this.locationBox.Name = "locationBox";
            this.locationBox.Size = new System.Drawing.Size(81, 22);
            this.locationBox.TabIndex = 21;
            this.locationBox.Visible = false;
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.Font = new System.Drawing.Font("新細明體", 10F);
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Location = new System.Drawing.Point(50, 8);
            this.comboBox_Language.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.Size = new System.Drawing.Size(67, 21);
            this.comboBox_Language.TabIndex = 22;
            this.comboBox_Language.Visible = false;
            this.comboBox_Language.SelectedIndexChanged += new System.EventHandler(this.comboBox_Language_SelectedIndexChanged);
            // 
            // timer_load
            // 
            this.timer_load.Interval = vm_nWaitInterval;
            this.timer_load.Tick += new System.EventHandler(this.timer_load_Tick);
            // 
            // timer_wait
            // 
            this.timer_wait.Interval = vm_nWaitInterval;
            this.timer_wait.Tag = "35";
            this.timer_wait.Tick += new System.EventHandler(this.timer_wait_Tick);
            // 
            // backgroundWorker_View
            // 
            this.backgroundWorker_View.WorkerReportsProgress = true;
            this.backgroundWorker_View.WorkerSupportsCancellation = true;
            this.backgroundWorker_View.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_View_DoWork);
            this.backgroundWorker_View.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_View_ProgressChanged);
            this.backgroundWorker_View.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_View_RunWorkerCompleted);
            // 
            // backgroundWorker_WireLess
            // 
            this.backgroundWorker_WireLess.WorkerReportsProgress = true;
            this.backgroundWorker_WireLess.WorkerSupportsCancellation = true;
            this.backgroundWorker_WireLess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_WireLess_DoWork);
            this.backgroundWorker_WireLess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_WireLess_ProgressChanged);
            this.backgroundWorker_WireLess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_WireLess_RunWorkerCompleted);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(78, 809);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(56, 27);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // backgroundWorker_skinShow
            // 
            this.backgroundWorker_skinShow.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_skinShow_DoWork);
            this.backgroundWorker_skinShow.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_skinShow_ProgressChanged);
            this.backgroundWorker_skinShow.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_skinShow_RunWorkerCompleted);
            // 
            // pictureBox_BrandLogo
            // 
            this.pictureBox_BrandLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_BrandLogo.Location = new System.Drawing.Point(18, 668);
            this.pictureBox_BrandLogo.Name = "pictureBox_BrandLogo";
            this.pictureBox_BrandLogo.Size = new System.Drawing.Size(146, 38);
            this.pictureBox_BrandLogo.TabIndex = 23;
            this.pictureBox_BrandLogo.TabStop = false;
            this.pictureBox_BrandLogo.Click += new System.EventHandler(this.pictureBox_BrandLogo_Click);
            // 
            // backgroundWorker_interface
            // 
            this.backgroundWorker_interface.WorkerReportsProgress = true;
            this.backgroundWorker_interface.WorkerSupportsCancellation = true;
            this.backgroundWorker_interface.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_interface_DoWork);
            this.backgroundWorker_interface.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_interface_ProgressChanged);
            this.backgroundWorker_interface.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_interface_RunWorkerCompleted);
            // 
            // textBox_Finder_FindText
            // 
            this.textBox_Finder_FindText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Finder_FindText.Location = new System.Drawing.Point(129, 43);
            this.textBox_Finder_FindText.Name = "textBox_Finder_FindText";
            this.textBox_Finder_FindText.Size = new System.Drawing.Size(267, 25);
            this.textBox_Finder_FindText.TabIndex = 24;
            this.textBox_Finder_FindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Finder_FindText_KeyDown);
            // 
            // button_Finder_GoBack
            // 
            this.button_Finder_GoBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Finder_GoBack.Location = new System.Drawing.Point(17, 43);
            this.button_Finder_GoBack.Name = "button_Finder_GoBack";
            this.button_Finder_GoBack.Size = new System.Drawing.Size(100, 26);
            this.button_Finder_GoBack.TabIndex = 25;
            this.button_Finder_GoBack.Text = "<< Go back";
            this.button_Finder_GoBack.UseVisualStyleBackColor = true;
            this.button_Finder_GoBack.Click += new System.EventHandler(this.button_Finder_GoBack_Click);
            // 
            // comboBox_Finder_FindCondition
            // 
            this.comboBox_Finder_FindCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Finder_FindCondition.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.comboBox_Finder_FindCondition.FormattingEnabled = true;
            this.comboBox_Finder_FindCondition.Location = new System.Drawing.Point(436, 43);
            this.comboBox_Finder_FindCondition.Name = "comboBox_Finder_FindCondition";
            this.comboBox_Finder_FindCondition.Size = new System.Drawing.Size(137, 21);
            this.comboBox_Finder_FindCondition.TabIndex = 26;
            // 
            // pictureBox_Finder_FindSubmit
            // 
            this.pictureBox_Finder_FindSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Finder_FindSubmit.Image = global::IP_Wizard_III.Properties.Resources.FindButton;
            this.pictureBox_Finder_FindSubmit.InitialImage = null;
            this.pictureBox_Finder_FindSubmit.Location = new System.Drawing.Point(395, 43);
            this.pictureBox_Finder_FindSubmit.Name = "pictureBox_Finder_FindSubmit";
            this.pictureBox_Finder_FindSubmit.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_Finder_FindSubmit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Finder_FindSubmit.TabIndex = 27;
            this.pictureBox_Finder_FindSubmit.TabStop = false;
            this.pictureBox_Finder_FindSubmit.EnabledChanged += new System.EventHandler(this.pictureBox_Finder_FindSubmit_EnabledChanged);
            this.pictureBox_Finder_FindSubmit.Click += new System.EventHandler(this.pictureBox_Finder_FindSubmit_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.BackColor = System.Drawing.Color.Transparent;
            this.button_Exit.BackgroundImage = global::IP_Wizard_III.Properties.Resources.EXIT_EN1;
            this.button_Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Exit.FlatAppearance.BorderSize = 0;
            this.button_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Exit.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Exit.Location = new System.Drawing.Point(24, 613);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(141, 29);
            this.button_Exit.TabIndex = 28;
            this.button_Exit.Text = "EXIT";
            this.button_Exit.UseVisualStyleBackColor = false;
            this.button_Exit.EnabledChanged += new System.EventHandler(this.button_Exit_EnabledChanged);
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_Wireless
            // 
            this.button_Wireless.BackColor = System.Drawing.Color.Transparent;
            this.button_Wireless.BackgroundImage = global::IP_Wizard_III.Properties.Resources.WIRELESS_EN1;
            this.button_Wireless.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Wireless.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Wireless.FlatAppearance.BorderSize = 0;
            this.button_Wireless.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Wireless.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Wireless.Location = new System.Drawing.Point(24, 533);
            this.button_Wireless.Name = "button_Wireless";
            this.button_Wireless.Size = new System.Drawing.Size(141, 29);
            this.button_Wireless.TabIndex = 29;
            this.button_Wireless.Text = "WIRELESS";
            this.button_Wireless.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Wireless.UseVisualStyleBackColor = false;
            this.button_Wireless.EnabledChanged += new System.EventHandler(this.button_Wireless_EnabledChanged);
            this.button_Wireless.Click += new System.EventHandler(this.button_Wireless_Click);
            // 
            // button_LAN
            // 
            this.button_LAN.BackColor = System.Drawing.Color.Transparent;
            this.button_LAN.BackgroundImage = global::IP_Wizard_III.Properties.Resources.LAN_EN1;
            this.button_LAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_LAN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_LAN.FlatAppearance.BorderSize = 0;
            this.button_LAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LAN.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LAN.Location = new System.Drawing.Point(24, 493);
            this.button_LAN.Name = "button_LAN";
            this.button_LAN.Size = new System.Drawing.Size(141, 29);
            this.button_LAN.TabIndex = 30;
            this.button_LAN.Text = "LAN";
            this.button_LAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LAN.UseVisualStyleBackColor = false;
            this.button_LAN.EnabledChanged += new System.EventHandler(this.button_LAN_EnabledChanged);
            this.button_LAN.Click += new System.EventHandler(this.button_LAN_Click);
            // 
            // button_View
            // 
            this.button_View.BackColor = System.Drawing.Color.Transparent;
            this.button_View.BackgroundImage = global::IP_Wizard_III.Properties.Resources.VIEW_EN1;
            this.button_View.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_View.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_View.FlatAppearance.BorderSize = 0;
            this.button_View.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_View.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_View.Location = new System.Drawing.Point(24, 452);
            this.button_View.Name = "button_View";
            this.button_View.Size = new System.Drawing.Size(141, 29);
            this.button_View.TabIndex = 31;
            this.button_View.Text = "VIEW";
            this.button_View.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_View.UseVisualStyleBackColor = false;
            this.button_View.EnabledChanged += new System.EventHandler(this.button_View_EnabledChanged);
            this.button_View.Click += new System.EventHandler(this.button_View_Click);
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.Transparent;
            this.button_Search.BackgroundImage = global::IP_Wizard_III.Properties.Resources.SEARCH_EN1;
            this.button_Search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Search.FlatAppearance.BorderSize = 0;
            this.button_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Search.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.Location = new System.Drawing.Point(24, 413);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(141, 29);
            this.button_Search.TabIndex = 32;
            this.button_Search.Text = "SEARCH";
            this.button_Search.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Search.EnabledChanged += new System.EventHandler(this.button_Search_EnabledChanged);
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // comboBox_interface
            // 
            this.comboBox_interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_interface.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_interface.FormattingEnabled = true;
            this.comboBox_interface.Location = new System.Drawing.Point(557, 2);
            this.comboBox_interface.Name = "comboBox_interface";
            this.comboBox_interface.Size = new System.Drawing.Size(296, 22);
            this.comboBox_interface.TabIndex = 33;
            this.comboBox_interface.SelectedIndexChanged += new System.EventHandler(this.comboBox_interface_SelectedIndexChanged);
            // 
            // button_muti
            // 
            this.button_muti.Location = new System.Drawing.Point(24, 639);
            this.button_muti.Name = "button_muti";
            this.button_muti.Size = new System.Drawing.Size(75, 23);
            this.button_muti.TabIndex = 34;
            this.button_muti.Text = "button1";
            this.button_muti.UseVisualStyleBackColor = true;
            this.button_muti.Visible = false;
            this.button_muti.Click += new System.EventHandler(this.button_muti_Click);
            // 
            // button_Batch
            // 
            this.button_Batch.BackColor = System.Drawing.Color.Transparent;
            this.button_Batch.BackgroundImage = global::IP_Wizard_III.Properties.Resources.EXIT_EN1;
            this.button_Batch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Batch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Batch.FlatAppearance.BorderSize = 0;
            this.button_Batch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Batch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Batch.Location = new System.Drawing.Point(24, 573);
            this.button_Batch.Name = "button_Batch";
            this.button_Batch.Size = new System.Drawing.Size(141, 29);
            this.button_Batch.TabIndex = 35;
            this.button_Batch.Text = "Batch";
            this.button_Batch.UseVisualStyleBackColor = false;
            this.button_Batch.EnabledChanged += new System.EventHandler(this.button_Batch_EnabledChanged);
            this.button_Batch.Click += new System.EventHandler(this.button_Batch_Click);
            // 
            // CMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.right;
            this.ClientSize = new System.Drawing.Size(911, 741);
            this.Controls.Add(this.button_Batch);
            this.Controls.Add(this.button_muti);
            this.Controls.Add(this.comboBox_interface);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_View);
            this.Controls.Add(this.button_LAN);
            this.Controls.Add(this.button_Wireless);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.pictureBox_Finder_FindSubmit);
            this.Controls.Add(this.comboBox_Finder_FindCondition);
            this.Controls.Add(this.button_Finder_GoBack);
            this.Controls.Add(this.textBox_Finder_FindText);
            this.Controls.Add(this.pictureBox_BrandLogo);
            this.Controls.Add(this.comboBox_Language);
            this.Controls.Add(this.locationBox);
            this.Controls.Add(this.labelChooser);
            this.Controls.Add(this.location);
            this.Controls.Add(this.down);
            this.Controls.Add(this.up);
            this.Controls.Add(this.left);
            this.Controls.Add(this.right);
            this.Controls.Add(this.label_ipCamCounter);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.buttontest);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.IpCamListView);
            this.Controls.Add(this.pictureBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(320, 320);
            this.Name = "CMainForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IPWizard III";
            this.Activated += new System.EventHandler(this.CMainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CMainForm_FormClosed);
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.tabControl_Main.ResumeLayout(false);
            this.TabPage_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axPLCamV)).EndInit();
            this.panel_User.ResumeLayout(false);
            this.panel_User.PerformLayout();
            this.panel_Camera.ResumeLayout(false);
            this.tabControl_Sub.ResumeLayout(false);
            this.tabPage_Sub.ResumeLayout(false);
            this.tabPage_Sub.PerformLayout();
            this.tabPage_LAN1.ResumeLayout(false);
            this.panel_Network_LAN1.ResumeLayout(false);
            this.panel_Network_LAN1.PerformLayout();
            this.tabPage_LAN2.ResumeLayout(false);
            this.tabPage_LAN2.PerformLayout();
            this.tabPage_WIRELESS1.ResumeLayout(false);
            this.tabPage_WIRELESS1.PerformLayout();
            this.tabPage_WIRELESS2.ResumeLayout(false);
            this.panel_Interface_Mode__WIRELESS2.ResumeLayout(false);
            this.panel_Interface_Mode__WIRELESS2.PerformLayout();
            this.panel_Network__WIRELESS2.ResumeLayout(false);
            this.panel_Network__WIRELESS2.PerformLayout();
            this.tabPage_WIRELESS3.ResumeLayout(false);
            this.tabPage_WIRELESS3.PerformLayout();
            this.tabPage_BATCH.ResumeLayout(false);
            this.tabPage_BATCH_FIRMWARE.ResumeLayout(false);
            this.tabPage_BATCH_FIRMWARE.PerformLayout();
            this.tabPage_BATCH_BACKUP.ResumeLayout(false);
            this.tabPage_BATCH_BACKUP.PerformLayout();
            this.tabPage_RESTORE.ResumeLayout(false);
            this.tabPage_RESTORE.PerformLayout();
            this.tabPage_FACTORY.ResumeLayout(false);
            this.tabPage_FACTORY.PerformLayout();
            this.tabPage_BATCH_DONE.ResumeLayout(false);
            this.tabPage_BATCH_DONE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrandLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Finder_FindSubmit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
