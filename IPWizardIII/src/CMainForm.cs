/*
 * Applies per-language text and layout to the wizard's controls and declares the form's control
 * and state fields. Each per-kind ChangeLanguageForAll method lists the controls of one kind and
 * passes each to a setter. The setter looks up a TText entry in the Clanguage table by the
 * control's Name, plus an optional suffix, and copies font, location, AutoSize, size and
 * right-to-left onto the control. Labels, radio buttons, check boxes and buttons also get their
 * text this way. Text boxes, IP address controls and panels get only layout, so what they hold is
 * kept. These setters dereference designer controls, so they only work after InitializeComponent
 * has run in the constructor.
 */
namespace IP_Wizard_III
{
    using AxLorneTra;
    using IPAddressControlLib;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using XCoolForm;

    public partial class CMainForm : XCoolForm
    {
        /// <summary>
        /// Compile-time constant shared by every instance of the form; changing it means
        /// rebuilding.
        /// </summary>
        private const int vm_nWaitInterval = 50;
        public ctrlController MC;
        public Font vg_tFontIpCamListViewItem;
        public System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// The wireless and search state fields below have no initializer, so reference types start
        /// as null and numbers as zero until code assigns them.
        /// </summary>
        private CMainForm.pictureBox_View_Data vm_tPictureBox_View_Data;
        private System.Windows.Forms.Label thisTargetLabel;
        private int labelChooserCount;
        private int initX;
        private int initY;
        private CMainForm.WirelessPageData vm_tWirelessPage;
        /// <summary>
        /// Array field with no initializer; it stays null until something assigns it, so any reader
        /// must allow for null.
        /// </summary>
        private WirelessApItem[] vm_tApItem;
        private WirelessIpCamInfo vm_tNetwork_Wireless;
        private CMainForm.BackgroundWorker_WireLessData vm_tBackgroundWorker_WireLessData;
        /// <summary>
        /// Explicitly false at construction; it only turns true when code assigns it.
        /// </summary>
        private bool vm_bWirelessTestOK = false;
        /// <summary>
        /// Starts false for each new form instance.
        /// </summary>
        private bool vg_bIpwizardClosed = false;
        private IContainer components;
        private PictureBox pictureBox2;
        private ListView IpCamListView;
        private ProgressBar progressBar;
        private System.Windows.Forms.Label label_ipCamCounter;
        private Button buttontest;
        private TabControl tabControl_Main;
        private TabPage TabPage_Main;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.Label label_Camera;
        private TextBox textBox_Device_ID_for_DIPS;
        private TextBox textBox_Connection;
        private TextBox textBox_Wifi;
        private TextBox textBox_DHCP;
        private TextBox textBox_Network;
        private TextBox textBox_UserName;
        private TextBox textBox_Model_Name;
        private System.Windows.Forms.Label label_Device_ID_for_DIPS;
        private System.Windows.Forms.Label label_Connection;
        private System.Windows.Forms.Label label_Wifi;
        private System.Windows.Forms.Label label_DHCP;
        private System.Windows.Forms.Label label_Network;
        private System.Windows.Forms.Label label_Model_Name;
        private TabPage tabPage2;
        private Button right;
        private Button left;
        private Button up;
        private Button down;
        private System.Windows.Forms.Label location;
        private Button labelChooser;
        private TextBox locationBox;
        private ComboBox comboBox_Language;
        public ColumnHeader ColumnHeader_index0;
        public ColumnHeader ColumnHeader_index1;
        public ColumnHeader ColumnHeader_index2;
        public ColumnHeader ColumnHeader_index3;
        private Panel panel_Camera;
        private Panel panel_User;
        private AxPLCamV axPLCamV;
        private System.Windows.Forms.Timer timer_load;
        private TabControl tabControl_Sub;
        private TabPage tabPage_Sub;
        private TabPage tabPage_LAN1;
        private TabPage tabPage_LAN2;
        private Button button_LAN1back;
        private Button button_LAN1next;
        private Button button_LAN2submit;
        private Button button_LAN2back;
        private System.Windows.Forms.Label label_DNS2;
        private System.Windows.Forms.Label label_DNS1;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.Label label_Subnet_Mask;
        private System.Windows.Forms.Label label_IP_Address;
        private System.Windows.Forms.Label label_Network__LAN;
        private System.Windows.Forms.Label label_LAN;
        private RadioButton radioButton_DHCP_IP;
        private RadioButton radioButton_Static_IP;
        private System.Windows.Forms.Label label_User;
        private CheckBox checkBox_Change_Password;
        private TextBox textBox_Confirm_Password__LAN;
        private TextBox textBox_New_Password__LAN;
        private System.Windows.Forms.Label label_Confirm_Password__LAN;
        private System.Windows.Forms.Label label_New_Password__LAN;
        private System.Windows.Forms.Label label_UserName__LAN;
        private TextBox textBox_UserName__LAN;
        private TabPage tabPage_WIRELESS1;
        private TabPage tabPage_WIRELESS2;
        private Button button_WIRELESS1Back;
        private Button button_WIRELESS1Next;
        private ComboBox comboBox_Key;
        private TextBox textBox_Key;
        private ComboBox comboBox_Authentication_OR_WPA_Mode;
        private ComboBox comboBox_Security_Mode;
        private ComboBox comboBox_Channel;
        private TextBox textBox_BSSID;
        private ComboBox comboBox_Type;
        private TextBox textBox_SSID;
        private System.Windows.Forms.Label label_Key_Explain;
        private System.Windows.Forms.Label label_Key;
        private System.Windows.Forms.Label label_Authentication_OR_WPA_Mode;
        private System.Windows.Forms.Label label_Security_Mode;
        private System.Windows.Forms.Label label_Channel;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_BSSID;
        private System.Windows.Forms.Label label_SSID;
        private System.Windows.Forms.Label label_WLAN__WIRELESS1;
        private System.Windows.Forms.Label label_IP_Address__WIRELESS2;
        private RadioButton radioButton_DHCP_IP__WIRELESS2;
        private RadioButton radioButton_Static_IP__WIRELESS2;
        private System.Windows.Forms.Label label_Network__WIRELESS2;
        private System.Windows.Forms.Label label_WLAN__WIRELESS2;
        private RadioButton radioButton_Auto_WIRELESS2;
        private RadioButton radioButton_Wired_only__WIRELESS2;
        private System.Windows.Forms.Label label_Interface_Mode__WIRELESS2;
        private System.Windows.Forms.Label label_Gateway__WIRELESS2;
        private System.Windows.Forms.Label label_Subnet_Mask__WIRELESS2;
        private Button button_WIRELESS2Back;
        private Button button_WIRELESS2Submit;
        private TabPage tabPage_WIRELESS3;
        private Button button_Finish;
        private Button button_TEST;
        private TextBox TextBox_WireLessMac;
        private System.Windows.Forms.Label label_MAC__WIRELESS3;
        private System.Windows.Forms.Timer timer_wait;
        private IPAddressControl ipAddressControl_IP_Address;
        private IPAddressControl ipAddressControl_Subnet_Mask;
        private IPAddressControl ipAddressControl_DNS2;
        private IPAddressControl ipAddressControl_DNS1;
        private IPAddressControl ipAddressControl_Gateway;
        private IPAddressControl ipAddressControl_Gateway__WIRELESS2;
        private IPAddressControl ipAddressControl_Subnet_Mask__WIRELESS2;
        private IPAddressControl ipAddressControl_IP_Address__WIRELESS2;
        private Panel panel_Network__WIRELESS2;
        private Panel panel_Interface_Mode__WIRELESS2;
        private System.ComponentModel.BackgroundWorker backgroundWorker_View;
        private System.ComponentModel.BackgroundWorker backgroundWorker_WireLess;
        private TextBox textBox_Password;
        private System.ComponentModel.BackgroundWorker backgroundWorker_skinShow;
        private PictureBox pictureBox_BrandLogo;
        private System.ComponentModel.BackgroundWorker backgroundWorker_interface;
        private Panel panel_Network_LAN1;
        private TextBox textBox_Finder_FindText;
        private Button button_Finder_GoBack;
        private ComboBox comboBox_Finder_FindCondition;
        private PictureBox pictureBox_Finder_FindSubmit;
        private Button button_Exit;
        private Button button_Wireless;
        private Button button_LAN;
        private Button button_View;
        private Button button_Search;
        private ComboBox comboBox_interface;
        private Button button_muti;
        private TabPage tabPage_BATCH;
        private Button button_Back__BATCH;
        private Button button_Next__BATCH;
        private System.Windows.Forms.Label label_Batch__BATCH;
        private RadioButton radioButton_Batch_Factory_Default__BATCH;
        private RadioButton radioButton_Batch_Restore_Setting__BATCH;
        private RadioButton radioButton_Batch_Backup_Setting__BATCH;
        private RadioButton radioButton_Batch_Firmware_Upgrade__BATCH;
        private TabPage tabPage_BATCH_FIRMWARE;
        private Button button_Back__BATCH_FIRMWARE;
        private Button button_Apply__BATCH_FIRMWARE;
        private TextBox textBox_Path__BATCH_FIRMWARE;
        private Button button_Browse__BATCH_FIRMWARE;
        private System.Windows.Forms.Label label_Firmware_Image_Path__BATCH_FIRMWARE;
        private System.Windows.Forms.Label label_Batch_Firmware_Upgrade__BATCH_FIRMWARE;
        private TabPage tabPage_BATCH_BACKUP;
        private Button button_Apply__BATCH_BACKUP;
        private TextBox textBox_Path__BATCH_BACKUP;
        private Button button_Browse__BATCH_BACKUP;
        private System.Windows.Forms.Label label_Batch_Backup_Setting__BATCH_BACKUP;
        private TabPage tabPage_RESTORE;
        private Button button_Back__BATCH_RESTORE;
        private Button button_Apply__BATCH_RESTORE;
        private TextBox textBox_Path__BATCH_RESTORE;
        private Button button_Browse__BATCH_RESTORE;
        private System.Windows.Forms.Label label_Batch_Restore_Setting__BATCH_RESTORE;
        private TabPage tabPage_FACTORY;
        private Button button_Back__BATCH_FACTORY;
        private Button button_Apply__BATCH_FACTORY;
        private System.Windows.Forms.Label label_Batch_Factory_Default__BATCH_FACTORY;
        private TabPage tabPage_BATCH_DONE;
        private System.Windows.Forms.Label label_FailCount_BATCH_DONE;
        private System.Windows.Forms.Label label_SuccessCount_BATCH_DONE;
        private System.Windows.Forms.Label label_Fail_BATCH_DONE;
        private System.Windows.Forms.Label label_Success_BATCH_DONE;
        private Button button_Finish__BATCH_DONE;
        private Button button_Back__BATCH_DONE;
        private System.Windows.Forms.Label label_Save_File_Path__BATCH_BACKUP;
        private System.Windows.Forms.Label label_Save_File_Path__BATCH_RESTORE;
        private Button button_Batch;
        private TextBox textBox_ResetMessage__BATCH_FACTORY;
        private System.Windows.Forms.Label label_NamingRule__BATCH_BACKUP;
        private System.Windows.Forms.Label label_Summary_BATCH_DONE;
        private Button button_Back__BATCH_BACKUP;
        /// <summary>
        /// Counter starts at zero; the search wait field below it has no initializer and so also
        /// starts at zero.
        /// </summary>
        private int vm_nListViewItemCount = 0;
        private int vm_nSearchWaitTimeSec;
        /// <summary>
        /// View state is kept as a plain string, not an enum, so checks against it must match this
        /// exact spelling, "Not_Connected", including case and underscore.
        /// </summary>
        public string vg_nViewState = "Not_Connected";
        /// <summary>
        /// The text table is created with the form, so a Clanguage instance exists before any
        /// language method runs. Those methods take it by ref but only read from it.
        /// </summary>
        public Clanguage vm_cText = new Clanguage();
        private XmlThemeLoader xtl = new XmlThemeLoader();
        /// <summary>
        /// Starts as an empty, unattached ListViewItem instead of null, so code that reads the
        /// current selection before any real selection gets an empty item rather than a
        /// NullReferenceException.
        /// </summary>
        private ListViewItem vm_cSelectedItem = new ListViewItem();
        private Finder vm_cFinder = new Finder();
        /// <summary>
        /// Receive buffers are allocated once, when the form is built, at fixed sizes of 0x7e8 and
        /// 0x2800 bytes. Any data larger than these arrays cannot fit without reallocation.
        /// </summary>
        private byte[] vm_bReceiveBuffer = new byte[0x7e8];
        private byte[] vm_bOnvifReceiveBuffer = new byte[0x2800];
        /// <summary>
        /// Three separate plain objects. Because each is a distinct instance, holding a lock on one
        /// never blocks a thread that locks a different one.
        /// </summary>
        private object vm_cFirstLocker = new object();
        private object vm_cPerTimeLocker = new object();
        private object vm_cSearchingLocker = new object();
        /// <summary>
        /// A Stopwatch made with the constructor is not running; it measures nothing until Start or
        /// Restart is called.
        /// </summary>
        private Stopwatch CSearchPerIpcamTimer = new Stopwatch();
        /// <summary>
        /// Both flags start true, so the first pass through code that checks them takes the true
        /// branch.
        /// </summary>
        private bool vm_bIsFirstTime = true;
        private bool vm_bShowListItem = true;
        private CMainForm.TESTFindMac vm_tTestFindMac = new CMainForm.TESTFindMac();
        /// <summary>
        /// Like the per-camera timer above, this Stopwatch starts stopped with zero elapsed time.
        /// </summary>
        private Stopwatch CStartFromSearchFinnishTimer = new Stopwatch();
        private StatusManager vm_cStatusManager = new StatusManager();

        /// <summary>
        /// Field initializers above run before this body, so the text table, finder, buffers,
        /// lockers and timers already exist when InitializeComponent builds the designer controls.
        /// </summary>
        public CMainForm()
        {
            // Creates and wires every designer control. Until it returns, the control fields are
            // null, and any language setter called earlier would throw NullReferenceException.
            InitializeComponent();
        }

        /// <summary>
        /// Convenience overload with no suffix: it forwards an empty suffix, so the lookup key is
        /// just the label's Name.
        /// </summary>
        private void m_S_SetLabelLangData(System.Windows.Forms.Label label_target, ref Clanguage vm_cText)
        {
            m_S_SetLabelLangData(label_target, "", ref vm_cText);
        }

        /// <summary>
        /// Builds the lookup key by appending vm_sAddName to the control's Name, then copies the
        /// returned entry's values onto the label. For example, label_Key with suffix "_WEP_Key" is
        /// looked up as "label_Key_WEP_Key". The parameter vm_cText has the same name as the form's
        /// field, so inside this method that name means the parameter.
        /// </summary>
        private void m_S_SetLabelLangData(System.Windows.Forms.Label label_target, string vm_sAddName, ref Clanguage vm_cText)
        {
            // Whatever m_F_s_GetText returns for a missing key is used as is; this method does no
            // check of its own before reading the entry's members.
            TText text = vm_cText.m_F_s_GetText(label_target.Name + vm_sAddName);
            label_target.Text = text.vm_sText;
            label_target.Font = text.vm_cFont;
            label_target.Location = text.vm_cLocaton;
            // AutoSize is assigned before Size. When AutoSize is true, a label may size itself to
            // fit its text and font, so the stored Size has its clearest effect when AutoSize is
            // false.
            label_target.AutoSize = text.vm_bIsAutoSize;
            label_target.Size = text.vm_cSize;
            // The boolean maps only to Yes or No, never to Inherit, so each label gets an explicit
            // direction instead of following its parent container.
            if (text.vm_sIsRightToLeft)
            {
                label_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                label_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Labels not named here, such as label_ipCamCounter, location and thisTargetLabel, are
        /// left with whatever the designer or other code set. A new label needs its own line here
        /// and its own key in the text table.
        /// </summary>
        private void m_S_ToChangeLanguageForAllLabel(ref Clanguage vm_cText)
        {
            m_S_SetLabelLangData(this.label_Camera, ref vm_cText);
            m_S_SetLabelLangData(this.label_Model_Name, ref vm_cText);
            m_S_SetLabelLangData(this.label_Network, ref vm_cText);
            m_S_SetLabelLangData(this.label_DHCP, ref vm_cText);
            m_S_SetLabelLangData(this.label_Wifi, ref vm_cText);
            m_S_SetLabelLangData(this.label_Connection, ref vm_cText);
            m_S_SetLabelLangData(this.label_Device_ID_for_DIPS, ref vm_cText);
            m_S_SetLabelLangData(this.label_UserName, ref vm_cText);
            m_S_SetLabelLangData(this.label_Password, ref vm_cText);
            m_S_SetLabelLangData(this.label_LAN, ref vm_cText);
            m_S_SetLabelLangData(this.label_Network__LAN, ref vm_cText);
            m_S_SetLabelLangData(this.label_IP_Address, ref vm_cText);
            m_S_SetLabelLangData(this.label_Subnet_Mask, ref vm_cText);
            m_S_SetLabelLangData(this.label_Gateway, ref vm_cText);
            m_S_SetLabelLangData(this.label_DNS1, ref vm_cText);
            m_S_SetLabelLangData(this.label_DNS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_User, ref vm_cText);
            m_S_SetLabelLangData(this.label_UserName__LAN, ref vm_cText);
            m_S_SetLabelLangData(this.label_New_Password__LAN, ref vm_cText);
            m_S_SetLabelLangData(this.label_Confirm_Password__LAN, ref vm_cText);
            m_S_SetLabelLangData(this.label_WLAN__WIRELESS1, ref vm_cText);
            m_S_SetLabelLangData(this.label_SSID, ref vm_cText);
            m_S_SetLabelLangData(this.label_BSSID, ref vm_cText);
            m_S_SetLabelLangData(this.label_Type, ref vm_cText);
            m_S_SetLabelLangData(this.label_Channel, ref vm_cText);
            m_S_SetLabelLangData(this.label_Security_Mode, ref vm_cText);
            // This label serves two meanings. The "_Authentication" suffix selects the
            // authentication wording as the default variant, and other code may switch it to
            // another key.
            m_S_SetLabelLangData(this.label_Authentication_OR_WPA_Mode, "_Authentication", ref vm_cText);
            // The suffix selects the WEP key variant of this label's entry; the key used is
            // "label_Key_WEP_Key".
            m_S_SetLabelLangData(this.label_Key, "_WEP_Key", ref vm_cText);
            // The "_1" suffix picks the first variant of the explanation text, giving the key
            // "label_Key_Explain_1".
            m_S_SetLabelLangData(this.label_Key_Explain, "_1", ref vm_cText);
            m_S_SetLabelLangData(this.label_WLAN__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_Network__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_IP_Address__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_Subnet_Mask__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_Gateway__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_Interface_Mode__WIRELESS2, ref vm_cText);
            m_S_SetLabelLangData(this.label_MAC__WIRELESS3, ref vm_cText);
            m_S_SetLabelLangData(this.label_Batch__BATCH, ref vm_cText);
            m_S_SetLabelLangData(this.label_Batch_Firmware_Upgrade__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Firmware_Image_Path__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Batch_Backup_Setting__BATCH_BACKUP, ref vm_cText);
            m_S_SetLabelLangData(this.label_Save_File_Path__BATCH_BACKUP, ref vm_cText);
            m_S_SetLabelLangData(this.label_NamingRule__BATCH_BACKUP, ref vm_cText);
            m_S_SetLabelLangData(this.label_Batch_Restore_Setting__BATCH_RESTORE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Save_File_Path__BATCH_RESTORE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Batch_Factory_Default__BATCH_FACTORY, ref vm_cText);
            // The batch summary labels, including the success and fail count labels, are restyled
            // here too. A language change overwrites any counts already shown on them with the
            // table's text.
            m_S_SetLabelLangData(this.label_Summary_BATCH_DONE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Success_BATCH_DONE, ref vm_cText);
            m_S_SetLabelLangData(this.label_SuccessCount_BATCH_DONE, ref vm_cText);
            m_S_SetLabelLangData(this.label_Fail_BATCH_DONE, ref vm_cText);
            m_S_SetLabelLangData(this.label_FailCount_BATCH_DONE, ref vm_cText);
        }

        /// <summary>
        /// Only layout and direction are applied to text boxes, never Text, so what a user typed or
        /// code loaded survives a language change. Text boxes not listed, such as
        /// textBox_Finder_FindText and locationBox, are not touched.
        /// </summary>
        private void m_S_ToChangeLanguageForAllTextBox(ref Clanguage vm_cText)
        {
            m_S_SetTextBoxLangData(this.textBox_Model_Name, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Network, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_DHCP, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Wifi, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Connection, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Device_ID_for_DIPS, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_UserName, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Password, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_UserName__LAN, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_New_Password__LAN, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Confirm_Password__LAN, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_SSID, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_BSSID, ref vm_cText);
            // This key box is looked up with the "_with_comboBox_Key" suffix, so its layout comes
            // from the entry for the variant placed beside the key combo box.
            m_S_SetTextBoxLangData(this.textBox_Key, "_with_comboBox_Key", ref vm_cText);
            m_S_SetTextBoxLangData(this.TextBox_WireLessMac, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Path__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Path__BATCH_BACKUP, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_Path__BATCH_RESTORE, ref vm_cText);
            m_S_SetTextBoxLangData(this.textBox_ResetMessage__BATCH_FACTORY, ref vm_cText);
        }

        /// <summary>
        /// No-suffix overload: it passes an empty string, so the key equals the text box's Name.
        /// </summary>
        private void m_S_SetTextBoxLangData(TextBox textBox_target, ref Clanguage vm_cText)
        {
            m_S_SetTextBoxLangData(textBox_target, "", ref vm_cText);
        }

        /// <summary>
        /// Same lookup as the label setter, with the key being Name plus suffix. It leaves out the
        /// Text assignment on purpose so that field contents are kept.
        /// </summary>
        private void m_S_SetTextBoxLangData(TextBox textBox_target, string vm_sAddName, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(textBox_target.Name + vm_sAddName);
            textBox_target.Font = text.vm_cFont;
            textBox_target.Location = text.vm_cLocaton;
            textBox_target.AutoSize = text.vm_bIsAutoSize;
            textBox_target.Size = text.vm_cSize;
            // Direction is set explicitly to Yes or No, never Inherit.
            if (text.vm_sIsRightToLeft)
            {
                textBox_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                textBox_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Radio buttons have no suffix overload, so each key is exactly the control's Name. Only
        /// text and layout change; Checked state is left as it was.
        /// </summary>
        private void m_S_ToChangeLanguageForAllRadioButton(ref Clanguage vm_cText)
        {
            m_S_SetRadioButtonLangData(this.radioButton_Static_IP, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_DHCP_IP, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Static_IP__WIRELESS2, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_DHCP_IP__WIRELESS2, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Wired_only__WIRELESS2, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Auto_WIRELESS2, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Batch_Firmware_Upgrade__BATCH, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Batch_Backup_Setting__BATCH, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Batch_Restore_Setting__BATCH, ref vm_cText);
            m_S_SetRadioButtonLangData(this.radioButton_Batch_Factory_Default__BATCH, ref vm_cText);
        }

        /// <summary>
        /// Copies text, font, location, AutoSize and size from the entry whose key is the radio
        /// button's Name, then sets an explicit right-to-left value.
        /// </summary>
        private void m_S_SetRadioButtonLangData(RadioButton radioButton_target, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(radioButton_target.Name);
            radioButton_target.Text = text.vm_sText;
            radioButton_target.Font = text.vm_cFont;
            radioButton_target.Location = text.vm_cLocaton;
            radioButton_target.AutoSize = text.vm_bIsAutoSize;
            radioButton_target.Size = text.vm_cSize;
            if (text.vm_sIsRightToLeft)
            {
                radioButton_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                radioButton_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Only one check box exists for localization; its Checked state is not changed by the
        /// language pass.
        /// </summary>
        private void m_S_ToChangeLanguageForAllCheckBox(ref Clanguage vm_cText)
        {
            m_S_SetCheckBoxLangData(this.checkBox_Change_Password, ref vm_cText);
        }

        /// <summary>
        /// Same pattern as the other setters: look up by Name, assign text and layout, then set an
        /// explicit Yes or No direction.
        /// </summary>
        private void m_S_SetCheckBoxLangData(CheckBox checkBox_target, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(checkBox_target.Name);
            checkBox_target.Text = text.vm_sText;
            checkBox_target.Font = text.vm_cFont;
            checkBox_target.Location = text.vm_cLocaton;
            checkBox_target.AutoSize = text.vm_bIsAutoSize;
            checkBox_target.Size = text.vm_cSize;
            if (text.vm_sIsRightToLeft)
            {
                checkBox_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                checkBox_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Buttons not listed, such as buttontest, the arrow buttons, labelChooser and the main
        /// menu buttons, keep their existing text and position.
        /// </summary>
        private void m_S_ToChangeLanguageForAllButton(ref Clanguage vm_cText)
        {
            m_S_SetButtonLangData(this.button_Finder_GoBack, ref vm_cText);
            m_S_SetButtonLangData(this.button_LAN1back, ref vm_cText);
            m_S_SetButtonLangData(this.button_LAN1next, ref vm_cText);
            m_S_SetButtonLangData(this.button_LAN2back, ref vm_cText);
            m_S_SetButtonLangData(this.button_LAN2submit, ref vm_cText);
            m_S_SetButtonLangData(this.button_WIRELESS1Back, ref vm_cText);
            m_S_SetButtonLangData(this.button_WIRELESS1Next, ref vm_cText);
            m_S_SetButtonLangData(this.button_WIRELESS2Back, ref vm_cText);
            m_S_SetButtonLangData(this.button_WIRELESS2Submit, ref vm_cText);
            m_S_SetButtonLangData(this.button_TEST, ref vm_cText);
            m_S_SetButtonLangData(this.button_Finish, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH, ref vm_cText);
            m_S_SetButtonLangData(this.button_Next__BATCH, ref vm_cText);
            m_S_SetButtonLangData(this.button_Browse__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Apply__BATCH_FIRMWARE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Browse__BATCH_BACKUP, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH_BACKUP, ref vm_cText);
            m_S_SetButtonLangData(this.button_Apply__BATCH_BACKUP, ref vm_cText);
            m_S_SetButtonLangData(this.button_Browse__BATCH_RESTORE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH_RESTORE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Apply__BATCH_RESTORE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH_FACTORY, ref vm_cText);
            m_S_SetButtonLangData(this.button_Apply__BATCH_FACTORY, ref vm_cText);
            m_S_SetButtonLangData(this.button_Back__BATCH_DONE, ref vm_cText);
            m_S_SetButtonLangData(this.button_Finish__BATCH_DONE, ref vm_cText);
        }

        /// <summary>
        /// The lookup key is the button's Name with no suffix. Text, font, location, AutoSize, size
        /// and direction all come from that single entry.
        /// </summary>
        private void m_S_SetButtonLangData(Button button_target, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(button_target.Name);
            button_target.Text = text.vm_sText;
            button_target.Font = text.vm_cFont;
            button_target.Location = text.vm_cLocaton;
            // With AutoSize true, a button can grow to fit its translated text, and the stored
            // Size has its clearest effect when AutoSize is false.
            button_target.AutoSize = text.vm_bIsAutoSize;
            button_target.Size = text.vm_cSize;
            if (text.vm_sIsRightToLeft)
            {
                button_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                button_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Both the LAN and the wireless address fields are repositioned here. There are five LAN
        /// address controls and three wireless ones.
        /// </summary>
        private void m_S_ToChangeLanguageForAllIpAddressControl(ref Clanguage vm_cText)
        {
            m_S_SetIpAddressControlLangData(this.ipAddressControl_IP_Address, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_Subnet_Mask, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_Gateway, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_DNS1, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_DNS2, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_IP_Address__WIRELESS2, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_Subnet_Mask__WIRELESS2, ref vm_cText);
            m_S_SetIpAddressControlLangData(this.ipAddressControl_Gateway__WIRELESS2, ref vm_cText);
        }

        /// <summary>
        /// No Text is assigned, so any address already entered stays in the control. Only font,
        /// layout and direction follow the selected language.
        /// </summary>
        private void m_S_SetIpAddressControlLangData(IPAddressControl IPAddressControl_target, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(IPAddressControl_target.Name);
            IPAddressControl_target.Font = text.vm_cFont;
            IPAddressControl_target.Location = text.vm_cLocaton;
            IPAddressControl_target.AutoSize = text.vm_bIsAutoSize;
            IPAddressControl_target.Size = text.vm_cSize;
            if (text.vm_sIsRightToLeft)
            {
                IPAddressControl_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                IPAddressControl_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Panels get only layout and direction. Controls inside a panel are positioned relative to
        /// it, so moving a panel also moves what it holds.
        /// </summary>
        private void m_S_ToChangeLanguageForAllPanel(ref Clanguage vm_cText)
        {
            m_S_SetPanelLangData(this.panel_Network_LAN1, ref vm_cText);
            m_S_SetPanelLangData(this.panel_Network__WIRELESS2, ref vm_cText);
            m_S_SetPanelLangData(this.panel_Interface_Mode__WIRELESS2, ref vm_cText);
        }

        /// <summary>
        /// No font or text is set for panels; child controls get their fonts from their own
        /// setters.
        /// </summary>
        private void m_S_SetPanelLangData(Panel panel_target, ref Clanguage vm_cText)
        {
            TText text = vm_cText.m_F_s_GetText(panel_target.Name);
            panel_target.Location = text.vm_cLocaton;
            panel_target.AutoSize = text.vm_bIsAutoSize;
            panel_target.Size = text.vm_cSize;
            // An explicit Yes or No here is applied to the panel itself, alongside the explicit
            // values the child controls get from their own setters.
            if (text.vm_sIsRightToLeft)
            {
                panel_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                panel_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// The suffix on each of the first four combo boxes names which entry supplies the layout,
        /// for example "comboBox_Channel_AUTO". The key combo box uses its plain Name. Combo boxes
        /// not listed, such as comboBox_Language, comboBox_Finder_FindCondition and
        /// comboBox_interface, are not changed.
        /// </summary>
        private void m_S_ToChangeLanguageForAllComboBox(ref Clanguage vm_cText)
        {
            m_S_SetComboBoxLangData(this.comboBox_Type, "_Infrastructure", ref vm_cText);
            m_S_SetComboBoxLangData(this.comboBox_Channel, "_AUTO", ref vm_cText);
            m_S_SetComboBoxLangData(this.comboBox_Security_Mode, "_None", ref vm_cText);
            m_S_SetComboBoxLangData(this.comboBox_Authentication_OR_WPA_Mode, "_AES_CCMP", ref vm_cText);
            m_S_SetComboBoxLangData(this.comboBox_Key, ref vm_cText);
        }

        /// <summary>
        /// Forwards an empty suffix to the overload that takes a suffix, so the lookup key for this
        /// combo box is its Name alone.
        /// </summary>
        private void m_S_SetComboBoxLangData(ComboBox comboBox_target, ref Clanguage vm_cText)
        {
            m_S_SetComboBoxLangData(comboBox_target, "", ref vm_cText);
        }
    }
}
