/*
 * Loads interface settings from a parameter file into static fields, and separately decrypts five
 * image files into static image fields that other code reads. m_S_ReadCustomizeParameter first
 * stores the DPI ratio and then gets the file's lines and section tables from
 * IO.m_F_b_CheckAESFileIsUsable. It scans section 0 for key,value lines and section 1 for
 * key,R,G,B lines, passing each value to a parsing helper that matches the field's type. Format
 * errors that the checks catch are passed to MB.m_S_FileFormatError, and the process then exits
 * through Environment.Exit(1), so a half-parsed result never reaches the caller.
 * m_S_ReadCustomizeFile is independent of the parameter scan and fills only the image fields.
 */
using AES_Function;
using System;
using System.Drawing;

namespace IP_Wizard_III
{
    /// <summary>
    /// Holds all settings read from the parameter file and the decrypted images as static state.
    /// Fields keep their initial values when the file omits their key.
    /// </summary>
    class Customization
    {
        #region Common_Customization
        /// <summary>
        /// The title strings are stored exactly as read, with no trimming or checks. A key missing
        /// from the file leaves the initial empty string.
        /// </summary>
        static public string vg_sTitleName = "";
        static public string vg_sTitleVersion = "";
        static public string vg_sTitleLeftSpace = "";
        static public string vg_sTitleMiddleSpace = "";
        static public string vg_sBrandLogoUrl = "";
        /// <summary>
        /// Stays false unless the file sets BrandLogoVisible. Unlike the *_Visible flags further
        /// down, it does not go through m_F_bStr2Bool_Check.
        /// </summary>
        static public bool vg_sBrandLogoVisible = false;
        /// <summary>
        /// The default credentials are copied from the file as plain text. Nothing in this class
        /// encodes, checks or limits them.
        /// </summary>
        static public string vg_sDefaultUsername = "";
        static public string vg_sDefaultPassword = "";
        /// <summary>
        /// Both fonts stay null unless the listViewFont or TitleFont key is present, so code that
        /// reads them must handle null when the file leaves those keys out.
        /// </summary>
        static public Font vg_clistViewFont = null;
        static public Font vg_cTitleFont = null;
        static public string vg_sDefaultLanguage = "";
        /// <summary>
        /// The LeftOrRight settings keep whatever text the file holds. This class does not limit
        /// them to any set of words.
        /// </summary>
        static public string vg_sCheckBox_Change_Password_LeftOrRight = "";
        static public string vg_sRadioButton_Static_IP_LeftOrRight = "";
        static public string vg_sRadioButton_DHCP_IP_LeftOrRight = "";
        static public string vg_sRadioButton_Static_IP__WIRELESS2_LeftOrRight = "";
        static public string vg_sRadioButton_DHCP_IP__WIRELESS2_LeftOrRight = "";
        static public string vg_sRadioButton_Wired_only__WIRELESS2_LeftOrRight = "";
        static public string vg_sRadioButton_Auto_WIRELESS2_LeftOrRight = "";
        /// <summary>
        /// vg_sBoujourIp and vg_sBoujourIpMask are kept as text. No address parsing or format check
        /// happens here.
        /// </summary>
        static public string vg_sBoujourIp = "";
        static public string vg_sBoujourIpMask = "";
        /// <summary>
        /// The colour fields have no initializer, so a missing key leaves default(Color), which
        /// equals Color.Empty and has all four ARGB components at zero.
        /// </summary>
        static public Color vg_sAreaBoxBackGroundColor;
        static public Color vg_sAreaBoxLebelTextColor;
        static public Color vg_sAreaBox_TextBox_TextColor;
        static public Color vg_sAreaBox_TextBox_BackgroundColor;
        static public Color vg_sListViewBackGroundColor;
        static public Color vg_sListViewTextColor;
        static public Color vg_sPasswordErrorBackgroundColor;
        static public Color vg_sPasswordErrorTextColor;

        /// <summary>
        /// Any size key that is absent from the file leaves the 10 by 10 default in place.
        /// </summary>
        static public Size vg_cTextBox_Model_Name_Size = new Size(10, 10);
        static public Size vg_cTextBox_Network_Size = new Size(10, 10);
        static public Size vg_cTextBox_DHCP_Size = new Size(10, 10);
        static public Size vg_cTextBox_Wifi_Size = new Size(10, 10);
        static public Size vg_cTextBox_Connection_Size = new Size(10, 10);
        static public Size vg_cTextBox_Device_ID_for_DIPS_Size = new Size(10, 10);

        /// <summary>
        /// Any position key that is absent from the file leaves the origin (0, 0) in place.
        /// </summary>
        static public Point vg_cTextBox_Model_Name_Loaction = new Point(0, 0);
        static public Point vg_cTextBox_Network_Loaction = new Point(0, 0);
        static public Point vg_cTextBox_DHCP_Loaction = new Point(0, 0);
        static public Point vg_cTextBox_Wifi_Loaction = new Point(0, 0);
        static public Point vg_cTextBox_Connection_Loaction = new Point(0, 0);
        static public Point vg_cTextBox_Device_ID_for_DIPS_Loaction = new Point(0, 0);

        /// <summary>
        /// These stay null until m_S_ReadCustomizeFile assigns them. Reading the parameter file
        /// does not touch any of the image fields.
        /// </summary>
        static public Bitmap vg_cIcon16 = null;
        static public Icon vg_cIcon32 = null;
        static public Bitmap vg_cLogo = null;
        static public Bitmap vg_cFindButton_Disable = null;
        static public Bitmap vg_cFindButton_Enable = null;
        #endregion

        /// <summary>
        /// Each visibility flag starts as true, so leaving a *_Visible key out of the file keeps
        /// that flag true.
        /// </summary>
        static public bool vg_bModel_Name_Visible = true;
        static public bool vg_bNetwork_Visible = true;
        static public bool vg_bDHCP_Visible = true;
        static public bool vg_bWifi_Visible = true;
        static public bool vg_bConnection_Visible = true;
        static public bool vg_bDevice_ID_for_DIPS_Visible = true;

        /// <summary>
        /// DPI ratio kept for m_F_c_Str2Font, which scales font sizes by it; it must be set before
        /// any font key is parsed.
        /// </summary>
        static float vm_dDpiRadio_ = 0;
        /// <summary>
        /// Reads two sections of the parameter file: section 0 holds key,value pairs and section 1
        /// holds key,R,G,B colours. Any format error shows a message and ends the process, so this
        /// only returns true.
        /// </summary>
        static public bool m_S_ReadCustomizeParameter(float vm_dDpiRadio)
        {
            // This is stored before any line is parsed because m_F_c_Str2Font reads the static
            // field, not this parameter. With a ratio of 0 every font size becomes 0, the Font
            // constructor rejects it with an ArgumentException, and the catch below reports the
            // line.
            vm_dDpiRadio_ = vm_dDpiRadio;
            // The same path is passed to every MB.m_S_FileFormatError call in this method and in
            // its helpers, together with the line index and the raw line.
            string vm_sFilePath = IO.vg_sParameterFilePath;

            // The out arrays are read in parallel by section index: a start line, a declared field
            // count, a terminating string and a label used in the loop-guard message.
            // vm_sDataArray holds the text lines that are scanned. Only indexes 0 and 1 are read
            // here.
            int[]   vm_nStartIndexArray = null;
            int[]   vm_nParaNumberArray = null;
            string[] vm_sStartStrArray = null;
            string[] vm_sParaStrArray = null;
            string[] vm_sDataArray = null;
            // The return value is not checked; the arrays it fills are used directly below.
            IO.m_F_b_CheckAESFileIsUsable(vm_sFilePath, out vm_nStartIndexArray, out vm_nParaNumberArray, out vm_sStartStrArray, out vm_sParaStrArray, out vm_sDataArray);


            int i = 0;
            // The guard below compares each section's iteration count with this total line count.
            int vm_nLineNumber = vm_sDataArray.Length;

            int vm_nArrayIndex = 0;
            int vm_nParaNumber = 0;
            int vm_nDataStartIndex = 0;

            int vm_nDataIndex = 0;
            string vm_sStartStr = "";
            string vm_sLine = "";
            string vm_sKeyStr = "";


            #region READ_DATA
            // Section 0 holds key,value settings. i is reset here so the guard counts only this
            // section's iterations.
            i = 0;
            vm_nArrayIndex = 0;
            vm_nDataStartIndex = vm_nStartIndexArray[vm_nArrayIndex];
            vm_nParaNumber = vm_nParaNumberArray[vm_nArrayIndex];
            // If the start line already equals this terminator, the loop body never runs and every
            // section-0 field keeps its initial value.
            vm_sStartStr = vm_sStartStrArray[vm_nArrayIndex];

            // Walks from the section's start line until the line equal to the section's start
            // string. If that line is never found, the counter guard below ends the process after
            // more steps than the file has lines.
            for (vm_nDataIndex = vm_nDataStartIndex; vm_sDataArray[vm_nDataIndex] != vm_sStartStr; vm_nDataIndex++)
            {
                // The counter goes up before the guard is checked, so with 40 lines the guard
                // trips on the 41st iteration.
                i++;
                // Stops a runaway scan when the terminating line is missing.
                if (i > vm_nLineNumber)
                {
                    MB.m_S_FileFormatError(vm_sFilePath, "Loop too much in " + vm_sParaStrArray[vm_nArrayIndex], "000000000011", -1, "N/A");
                    Environment.Exit(1);
                }
                // Lines shorter than five characters or without the "DATA:" prefix are skipped as
                // comments or layout.
                if (vm_sDataArray[vm_nDataIndex].Length >= 5)
                {
                    // The prefix check is case-sensitive, so a line such as "data:TitleName,X" is
                    // skipped like a comment. A line that is exactly "DATA:" passes and leaves an
                    // empty remainder.
                    if (vm_sDataArray[vm_nDataIndex].Substring(0, 5) == "DATA:")
                    {
                        // Keeps everything after the five-character prefix without trimming. A
                        // space after the comma therefore becomes part of the value, and a space
                        // before the key makes it fall to the default case.
                        vm_sLine = vm_sDataArray[vm_nDataIndex].Substring(5, vm_sDataArray[vm_nDataIndex].Length - 5);
                        // The split keeps empty fields, so "DATA:TitleName," gives two fields, and
                        // the second one is an empty value.
                        string[] vm_sData = vm_sLine.Split(',');
                        // The field count must equal the count declared for the section; for
                        // example "DATA:TitleName,Viewer" splits into 2 fields.
                        if (vm_sData.Length != vm_nParaNumber)
                        {
                            MB.m_S_FileFormatError(vm_sFilePath, "data parameter number is diffent form define", "000000000012", vm_nDataIndex, vm_sDataArray[vm_nDataIndex]);
                            Environment.Exit(1);
                        }
                        // Any exception while applying a value, including a short field array or a
                        // font that fails to build, is reported as a format error and ends the
                        // process.
                        try
                        {
                            vm_sKeyStr = vm_sData[0];
                            // A comma inside a value would split it further and fail the count
                            // check above, so values cannot contain commas.
                            string vm_sValue = vm_sData[1];
                            // Keys are matched case-sensitively, so "titlename" is ignored. A key
                            // that appears twice is assigned twice, so the later line wins.
                            switch (vm_sKeyStr)
                            {
                                case "TitleName":
                                    vg_sTitleName = vm_sValue;
                                    break;
                                case "TitleVersion":
                                    vg_sTitleVersion = vm_sValue;
                                    break;
                                case "TitleLeftSpace":
                                    vg_sTitleLeftSpace = vm_sValue;
                                    break;
                                case "TitleMiddleSpace":
                                    vg_sTitleMiddleSpace = vm_sValue;
                                    break;
                                case "BrandLogoUrl":
                                    vg_sBrandLogoUrl = vm_sValue;
                                    break;
                                case "BrandLogoVisible":
                                    // Only lowercase "true" or "false" is accepted here, unlike
                                    // m_F_bStr2Bool_Check, which also accepts capitalised forms.
                                    switch (vm_sValue)
                                    {
                                        case "true":
                                            vg_sBrandLogoVisible = true;
                                            break;
                                        case "false":
                                            vg_sBrandLogoVisible = false;
                                            break;
                                        default:
                                            // The report gets the line index and raw line so the
                                            // faulty entry can be found. The break after
                                            // Environment.Exit is not reached once the exit takes
                                            // effect.
                                            MB.m_S_FileFormatError(vm_sFilePath, "data parameter context is not correct,\nBrandLogoVisible is not correct.", "000000000013", vm_nDataIndex, vm_sDataArray[vm_nDataIndex]);
                                            Environment.Exit(1);
                                            break;
                                    }
                                    break;
                                case "DefaultUsername":
                                    vg_sDefaultUsername = vm_sValue;
                                    break;
                                case "DefaultPassword":
                                    vg_sDefaultPassword = vm_sValue;
                                    break;
                                case "DefaultLanguage":
                                    vg_sDefaultLanguage = vm_sValue;
                                    break;
                                case "CheckBox_Change_Password_LeftOrRight":
                                    vg_sCheckBox_Change_Password_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_Static_IP_LeftOrRight":
                                    vg_sRadioButton_Static_IP_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_DHCP_IP_LeftOrRight":
                                    vg_sRadioButton_DHCP_IP_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_Static_IP__WIRELESS2_LeftOrRight":
                                    vg_sRadioButton_Static_IP__WIRELESS2_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_DHCP_IP__WIRELESS2_LeftOrRight":
                                    vg_sRadioButton_DHCP_IP__WIRELESS2_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_Wired_only__WIRELESS2_LeftOrRight":
                                    vg_sRadioButton_Wired_only__WIRELESS2_LeftOrRight = vm_sValue;
                                    break;
                                case "RadioButton_Auto_WIRELESS2_LeftOrRight":
                                    vg_sRadioButton_Auto_WIRELESS2_LeftOrRight = vm_sValue;
                                    break;
                                case "TextBox_Model_Name_Loaction":
                                    // Positions and sizes use "&" between the two numbers, for
                                    // example "12&40" gives Point(12, 40).
                                    vg_cTextBox_Model_Name_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                // Convert.ToInt32 accepts a leading minus sign, so negative widths
                                // or heights pass the parse. No range check applies to sizes or
                                // positions here.
                                case "TextBox_Model_Name_Size":
                                    vg_cTextBox_Model_Name_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Network_Loaction":
                                    vg_cTextBox_Network_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Network_Size":
                                    vg_cTextBox_Network_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_DHCP_Loaction":
                                    vg_cTextBox_DHCP_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_DHCP_Size":
                                    vg_cTextBox_DHCP_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Wifi_Loaction":
                                    vg_cTextBox_Wifi_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Wifi_Size":
                                    vg_cTextBox_Wifi_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Connection_Loaction":
                                    vg_cTextBox_Connection_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Connection_Size":
                                    vg_cTextBox_Connection_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Device_ID_for_DIPS_Loaction":
                                    vg_cTextBox_Device_ID_for_DIPS_Loaction = m_F_cStr2Point_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "TextBox_Device_ID_for_DIPS_Size":
                                    vg_cTextBox_Device_ID_for_DIPS_Size = m_F_cStr2Size_Check(vm_sValue,
                                        '&',
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                // The *_Visible keys use m_F_bStr2Bool_Check, which also accepts
                                // "True" and "False", unlike BrandLogoVisible above.
                                case "Model_Name_Visible":
                                    vg_bModel_Name_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "Network_Visible":
                                    vg_bNetwork_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "DHCP_Visible":
                                    vg_bDHCP_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "Wifi_Visible":
                                    vg_bWifi_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "Connection_Visible":
                                    vg_bConnection_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "Device_ID_for_DIPS_Visible":
                                    vg_bDevice_ID_for_DIPS_Visible = m_F_bStr2Bool_Check(vm_sValue,
                                        vm_nDataIndex,
                                        vm_sDataArray[vm_nDataIndex],
                                        vm_sFilePath);
                                    break;
                                case "listViewFont":
                                    // Font values are "name&size&style", for example
                                    // "Arial&9&Bold" at a DPI ratio of 1.5 gives a 13.5-point bold
                                    // Arial. A null result means the style was not recognised.
                                    vg_clistViewFont = m_F_c_Str2Font(vm_sValue);
                                    // This null check catches only an unrecognised style. Too few
                                    // "&" parts or a non-numeric size throw inside m_F_c_Str2Font
                                    // and reach the outer catch instead.
                                    if (vg_clistViewFont == null)
                                    {
                                        MB.m_S_FileFormatError(vm_sFilePath, "data parameter context is not correct,\nfont style is not correct.",
                                            "000000000014",
                                            vm_nDataIndex,
                                            vm_sDataArray[vm_nDataIndex]);
                                        Environment.Exit(1);
                                    }
                                    break;
                                case "TitleFont":
                                    // TitleFont follows the same "name&size&style" rules and the
                                    // same DPI scaling as listViewFont.
                                    vg_cTitleFont = m_F_c_Str2Font(vm_sValue);
                                    if (vg_cTitleFont == null)
                                    {
                                        MB.m_S_FileFormatError(vm_sFilePath,
                                            "data parameter context is not correct,\nfont style is not correct.",
                                            "20160714040957",
                                            vm_nDataIndex,
                                            vm_sDataArray[vm_nDataIndex]);
                                        Environment.Exit(1);
                                    }
                                    break;
                                // The Boujour values are stored as plain text, the same way as the
                                // title strings.
                                case "BoujourIp":
                                    vg_sBoujourIp = vm_sValue;
                                    break;
                                case "BoujourIpMask":
                                    vg_sBoujourIpMask = vm_sValue;
                                    break;
                                // Unknown keys are ignored without error.
                                default:
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // Also reached when the declared field count for section 0 is 1: the
                            // count check then passes, but reading vm_sData[1] throws an
                            // IndexOutOfRangeException.
                            MB.m_S_FileFormatError(vm_sFilePath, "data parameter context is not correct.",
                                "000000000015",
                                vm_nDataIndex,
                                vm_sDataArray[vm_nDataIndex]);
                            Environment.Exit(1);
                        }
                    }
                }
            }

            // Reset before section 1 so that no key from section 0 carries over.
            vm_sKeyStr = "";
            string vm_sR = "";
            string vm_sG = "";
            string vm_sB = "";

            // Second section: same scan, but each data line is key,R,G,B.
            i = 0;
            // Section 1 holds colours. It reuses the same line array with its own start index,
            // field count and terminator.
            vm_nArrayIndex = 1;
            vm_nDataStartIndex = vm_nStartIndexArray[vm_nArrayIndex];
            vm_nParaNumber = vm_nParaNumberArray[vm_nArrayIndex];
            vm_sStartStr = vm_sStartStrArray[vm_nArrayIndex];

            // Same loop shape as section 0, with its own counter and a separate error code for the
            // guard.
            for (vm_nDataIndex = vm_nDataStartIndex; vm_sDataArray[vm_nDataIndex] != vm_sStartStr; vm_nDataIndex++)
            {
                i++;
                if (i > vm_nLineNumber)
                {
                    MB.m_S_FileFormatError(vm_sFilePath, "Loop too much in " + vm_sParaStrArray[vm_nArrayIndex], "000000000016", -1, "N/A");
                    Environment.Exit(1);
                }
                if (vm_sDataArray[vm_nDataIndex].Length >= 5)
                {
                    if (vm_sDataArray[vm_nDataIndex].Substring(0, 5) == "DATA:")
                    {
                        vm_sLine = vm_sDataArray[vm_nDataIndex].Substring(5, vm_sDataArray[vm_nDataIndex].Length - 5);
                        string[] vm_sData = vm_sLine.Split(',');
                        // With a declared count of 4, "DATA:listViewTextColor,0,0,0" passes, while
                        // a line with a trailing fifth field fails here.
                        if (vm_sData.Length != vm_nParaNumber)
                        {

                            MB.m_S_FileFormatError(vm_sFilePath, "data parameter number is diffent form define", "000000000017", vm_nDataIndex, vm_sDataArray[vm_nDataIndex]);
                            Environment.Exit(1);
                        }
                        try
                        {
                            vm_sKeyStr = vm_sData[0];
                            vm_sR = vm_sData[1];
                            vm_sG = vm_sData[2];
                            // Indexes up to 3 assume the declared field count is at least 4; a
                            // smaller count makes this throw into the catch below.
                            vm_sB = vm_sData[3];

                            // Keys are matched case-sensitively. Note that listViewBackGroundColor
                            // and listViewTextColor start with a lowercase letter in the file.
                            switch (vm_sKeyStr)
                            {
                                case "AreaBoxBackGroundColor":
                                    // The three components are passed as raw strings.
                                    // m_F_cInt2Color_Check parses them and checks their range.
                                    vg_sAreaBoxBackGroundColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "AreaBoxLebelTextColor":
                                    vg_sAreaBoxLebelTextColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "AreaBox_TextBox_TextColor":
                                    vg_sAreaBox_TextBox_TextColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "AreaBox_TextBox_BackgroundColor":
                                    vg_sAreaBox_TextBox_BackgroundColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "listViewBackGroundColor":
                                    vg_sListViewBackGroundColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "listViewTextColor":
                                    vg_sListViewTextColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "PasswordErrorBackgroundColor":
                                    vg_sPasswordErrorBackgroundColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                case "PasswordErrorTextColor":
                                    vg_sPasswordErrorTextColor = m_F_cInt2Color_Check(vm_sR, vm_sG, vm_sB,
                                                            vm_nDataIndex,
                                                            vm_sDataArray[vm_nDataIndex],
                                                            vm_sFilePath);
                                    break;
                                // Unknown colour keys are skipped without error, the same as in
                                // section 0.
                                default:
                                    break;
                            }

                        }
                        catch (Exception)
                        {
                            // Covers exceptions from reading the four fields and any exception
                            // that escapes a colour check.
                            MB.m_S_FileFormatError(vm_sFilePath, "data parameter context is not correct", "000000000018", vm_nDataIndex, vm_sDataArray[vm_nDataIndex]);
                            Environment.Exit(1);
                        }
                    }
                }


            }

            #endregion
            return true;
        }
        /// <summary>
        /// Parses "a&amp;b" into a Size. Anything other than exactly two parts, or a part that is
        /// not an Int32, ends the process; the final return is reached only if the exit call
        /// returns.
        /// </summary>
        static private Size m_F_cStr2Size_Check(string vm_sSizeStr, char vm_sSplitChar,
            int i,
            string vm_sLine,
            string vm_sPath)
        {

            // The text is split on the given character. "12&40&5" gives three parts and "12" gives
            // one, so both fail the count check.
            string[] vm_sdata = vm_sSizeStr.Split(vm_sSplitChar);
            if (vm_sdata.Length != 2)
            {
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct,this data is not 2 numbers", "000000000063", i, vm_sLine);
                Environment.Exit(1);
            }
            try
            {
                // Convert.ToInt32 on a string allows surrounding spaces and a sign, so " 12"
                // parses. "12.5" or an empty part throws a FormatException, which the catch
                // reports.
                int x = Convert.ToInt32(vm_sdata[0]);
                int y = Convert.ToInt32(vm_sdata[1]);
                return new Size(x, y);
            }
            catch (Exception)
            {
                // A number outside the Int32 range, such as "99999999999", raises an
                // OverflowException and is reported here.
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct,convert to int error", "000000000064", i, vm_sLine);
                Environment.Exit(1);
            }
            return new Size();
        }
        /// <summary>
        /// Same rules as m_F_cStr2Size_Check but builds a Point.
        /// </summary>
        static private Point m_F_cStr2Point_Check(string vm_sPointStr, char vm_sSplitChar,
            int i,
            string vm_sLine,
            string vm_sPath)
        {

            // The same two-part rule applies as for sizes: exactly one separator, with an Int32 on
            // each side.
            string[] vm_sdata = vm_sPointStr.Split(vm_sSplitChar);
            if (vm_sdata.Length != 2)
            {
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct,this data is not 2 numbers", "000000000065", i, vm_sLine);
                Environment.Exit(1);
            }
            try
            {
                // Each coordinate is parsed separately, and a failure in either one goes to the
                // catch below.
                int x = Convert.ToInt32(vm_sdata[0]);
                int y = Convert.ToInt32(vm_sdata[1]);
                return new Point(x, y);
            }
            catch (Exception)
            {
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct,convert to int error", "000000000066", i, vm_sLine);
                Environment.Exit(1);
            }
            return new Point();
        }
        /// <summary>
        /// Accepts only "true", "True", "false" or "False"; any other text ends the process.
        /// </summary>
        static private bool m_F_bStr2Bool_Check(string vm_sStr, int i, string vm_sLine, string vm_sPath)
        {
            // The false starting value is returned only if the exit call in the default branch
            // returns.
            bool vm_sValue = false;

            // Matching is exact, so "TRUE", " true" or "1" all go to the default branch.
            switch (vm_sStr)
            {
                case "true":
                case "True":
                    vm_sValue = true;
                    break;
                case "false":
                case "False":
                    vm_sValue = false;
                    break;
                default:
                    MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct,convert to int error", "000000000067", i, vm_sLine);
                    Environment.Exit(1);
                    break;
            }
            return vm_sValue;
        }


        /// <summary>
        /// Each component must parse as an Int32 and lie in 0..255, otherwise the process ends. For
        /// example "255","128","0" gives opaque orange, since FromArgb with three values sets alpha
        /// to 255.
        /// </summary>
        static private Color m_F_cInt2Color_Check(string vm_sR, string vm_sG, string vm_sB,
            int i,
            string vm_sLine,
            string vm_sPath)
        {
            // The zero starting values matter only if parsing fails and the exit call returns.
            int R = 0;
            int G = 0;
            int B = 0;

            try
            {
                // All three strings are parsed before any range check, so a non-numeric component
                // is reported with code 000000000019 even when the others are valid.
                R = Convert.ToInt32(vm_sR);
                G = Convert.ToInt32(vm_sG);
                B = Convert.ToInt32(vm_sB);

            }
            catch (Exception)
            {
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct", "000000000019", i, vm_sLine);
                Environment.Exit(1);
            }
            // The parsed values are then range-checked. "256" or "-1" parses as an Int32 but fails
            // here and gets its own error code.
            if (R >= 0 && R <= 255 && G >= 0 && G <= 255 && B >= 0 && B <= 255)
            {
                return Color.FromArgb(R, G, B);
            }
            else
            {
                MB.m_S_FileFormatError(vm_sPath, "data parameter context is not correct, over the range.", "000000000020", i, vm_sLine);
                Environment.Exit(1);
            }
            return new Color();
        }
        #region Common_Program
        /// <summary>
        /// Expects at least three "&amp;"-separated parts. An unknown style returns null for the
        /// caller to report. Fewer parts or a non-numeric size throw instead, which the caller's
        /// catch reports. Only one style is set, never a combination.
        /// </summary>
        static private Font m_F_c_Str2Font(string vm_sStr)
        {
            // "Arial&9" gives only two parts, so reading the style at index 2 throws an
            // IndexOutOfRangeException. Parts after the third are ignored, so "Arial&9&Bold&x" is
            // accepted.
            string[] vm_sFontData = vm_sStr.Split('&');
            FontStyle vm_cFontStyle = FontStyle.Regular;
            // Style names are matched case-sensitively, so "bold" returns null.
            switch (vm_sFontData[2])
            {
                case "Bold":
                    vm_cFontStyle = FontStyle.Bold;
                    break;
                case "Italic":
                    vm_cFontStyle = FontStyle.Italic;
                    break;
                case "Regular":
                    vm_cFontStyle = FontStyle.Regular;
                    break;
                case "Strikeout":
                    vm_cFontStyle = FontStyle.Strikeout;
                    break;
                case "Underline":
                    vm_cFontStyle = FontStyle.Underline;
                    break;
                default:
                    return null;
            }
            // The font family name is passed through unchecked. The size is multiplied by the
            // stored ratio, so "9" at a ratio of 1.0 stays 9 points and at 2.0 becomes 18.
            return new Font(vm_sFontData[0], (Convert.ToSingle(vm_sFontData[1]) * vm_dDpiRadio_), vm_cFontStyle);
        }

        /// <summary>
        /// Decrypts the five image files with the shared password. The path variable is updated
        /// before each step, so the error message names the file that failed. Any failure ends the
        /// process.
        /// </summary>
        static public bool m_S_ReadCustomizeFile()
        {
            string vm_sFilePath = "";
            // The password is read from GB.vg_sPassword once and used for all five files.
            string vm_sPassword = GB.vg_sPassword;
            try
            {
                // The loads run in a fixed order. A failure skips the remaining files, and images
                // already assigned keep their values until the exit.
                vm_sFilePath = IO.vg_sIcon16Path;
                vg_cIcon16 = AES.AES_DecryptFileToBitmap(vm_sFilePath, vm_sPassword);

                vm_sFilePath = IO.vg_sIcon32Path;
                // This one is decoded to an Icon, while the other four are decoded to Bitmap.
                vg_cIcon32 = AES.AES_DecryptFileToIcon(vm_sFilePath, vm_sPassword);

                vm_sFilePath = IO.vg_sLogoPath;
                vg_cLogo = AES.AES_DecryptFileToBitmap(vm_sFilePath, vm_sPassword);

                vm_sFilePath = IO.vg_sFindButton_Enable__Path;
                vg_cFindButton_Enable = AES.AES_DecryptFileToBitmap(vm_sFilePath, vm_sPassword);

                vm_sFilePath = IO.vg_sFindButton_Disable__Path;
                vg_cFindButton_Disable = AES.AES_DecryptFileToBitmap(vm_sFilePath, vm_sPassword);
            }
            catch (Exception)
            {
                // vm_sFilePath holds the path of the step that failed, because it is set before
                // each decrypt call.
                MB.m_S_CrashError("Picture load error\nPath:" + vm_sFilePath, "000000000021");
                Environment.Exit(1);
            }
            return true;
        }
        #endregion

    }
}
