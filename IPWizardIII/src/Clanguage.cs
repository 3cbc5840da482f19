/*
 * Loads one language's interface resources and serves them by key. m_S_LoadLanguageFile takes an
 * index into IO.vg_tLangDataList and decrypts that language's file through
 * IO.m_F_b_CheckAESFileIsUsable. It reads the file's first three sections in file order: fonts
 * into vm_cFontList, then label and button entries into vm_cLanguageDictionary, each pointing at a
 * font by its position in that list. It then decrypts the twelve enabled and disabled button
 * pictures into vm_cLanguagePicture. Missing files, format errors and unknown text keys show a
 * message through MB and end the process with exit code 1, and m_S_initDpi must run before loading
 * for font sizes to be scaled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AES_Function;

namespace IP_Wizard_III
{
    /// <summary>
    /// Holds the texts, fonts and pictures of the language last loaded, plus a separate table of
    /// named points filled by callers.
    /// </summary>
    public class Clanguage
    {
        /// <summary>
        /// Multiplies every font em size read from the language file; it stays 1 unless m_S_initDpi
        /// is called before m_S_LoadLanguageFile.
        /// </summary>
        private float vm_dDpiRatio = 1;// per normal size (96dpi)

        //Locaion dictionary
        //format Dictionary<Name, Locaion>
        private Dictionary<String, System.Drawing.Point> vm_cLocationDictionary = new Dictionary<String, System.Drawing.Point>();

        //Font list
        List<System.Drawing.Font> vm_cFontList = new List<System.Drawing.Font>();

        //text dictionary
        //format Dictionary<Key(use this to get text), Text>
        private Dictionary<String, TText> vm_cLanguageDictionary = new Dictionary<String, TText>();

        //Picture Dictionary
        //format Dictionary<Key(use this to get picture), Image>
        private Dictionary<String, System.Drawing.Bitmap> vm_cLanguagePicture = new Dictionary<String, System.Drawing.Bitmap>();

        //text dictionary
        //format Dictionary<Key(use this to get text), Text>
        private Dictionary<String, TText> vm_cChineseTraditionalText = new Dictionary<String, TText>();

        //Picture Dictionary
        //format Dictionary<Key(use this to get picture), Image>
        private Dictionary<String, System.Drawing.Bitmap> vm_cChineseTraditionalPicture = new Dictionary<String, System.Drawing.Bitmap>();

        /// <summary>
        /// Does nothing; the dictionaries start empty and are filled by m_S_LoadLanguageFile and
        /// m_S_SetLocation.
        /// </summary>
        public Clanguage()
        {
        }

        /// <summary>
        /// Only affects fonts built afterwards, so a new ratio needs a reload of the language file
        /// to take effect.
        /// </summary>
        public void m_S_initDpi(float vm_dDpiRatio_)
        {
            // Example: a ratio of 1.25 turns a 9 point font entry into 11.25.
            vm_dDpiRatio = vm_dDpiRatio_;
        }

        /// <summary>
        /// Texts are loaded before pictures, and each step clears its own dictionary first, so
        /// calling this again with another index replaces the language; the location table is left
        /// untouched.
        /// </summary>
        public void m_S_LoadLanguageFile(int vm_nSelectLangIndex)
        {
            this.m_S_LoadLanguageText(vm_nSelectLangIndex);
            // The picture field itself is passed by ref, so the parameter of the same name inside
            // the called method is this dictionary.
            this.m_S_AddAllLanguagePicture(ref vm_cLanguagePicture, vm_nSelectLangIndex);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name is already stored, so each name can
        /// be set only once per instance.
        /// </summary>
        public void m_S_SetLocation(String vm_sTargetName, System.Drawing.Point point_target)
        {
            vm_cLocationDictionary.Add(vm_sTargetName, point_target);
        }

        public System.Drawing.Point m_F_t_GetLocation(String vm_sTargetName)
        {
            // Throws KeyNotFoundException for a name never passed to m_S_SetLocation.
            return vm_cLocationDictionary[vm_sTargetName];
        }

        /// <summary>
        /// Reads section 0 as fonts, section 1 as labels and section 2 as buttons, by position in
        /// the file rather than by section name. Each section has the same loop: start at the line
        /// after its header, stop at its end line, skip non-DATA lines, and require exactly the
        /// field count given in the header.
        /// </summary>
        private void m_S_LoadLanguageText(int vm_nSelectLangIndex)
        {
            //check file exist
            if (IO.m_F_s_CheckLanguageFileExist(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sId) == false)
            {
                // The check looks the language up by id and then tests its file path, so an id
                // that is not in the list also lands here.
                MB.m_S_CrashError("Lang file:" + IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sId + " is not exsit.", "000000000022");
                // Exit code 1 ends the process here; nothing below runs for a missing file.
                System.Environment.Exit(1);
            }

            //clear language data dictionary
            vm_cLanguageDictionary.Clear();

            // Cleared together with the texts because label and button entries refer to fonts by
            // list position, and old fonts would shift those positions.
            vm_cFontList.Clear();

            // Despite the name this holds the language file's path; it is used both to read the
            // file and in every format error message.
            string vm_sFileData = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sLangFilePath;
            int[] vm_nLineIndex = null;
            int[] vm_nSentenceNumberPerLine = null;
            string[] vm_sLineEnd = null;
            string[] vm_sLineName = null;
            string[] vm_tFileArray = null;

            // The return value is not checked; the called method shows the error and ends the
            // process itself when the file cannot be decrypted or a section header is wrong.
            IO.m_F_b_CheckAESFileIsUsable(vm_sFileData, out vm_nLineIndex, out vm_nSentenceNumberPerLine, out vm_sLineEnd, out vm_sLineName, out vm_tFileArray);

            //=======================================
            //load all Font
            //=======================================
            int vm_nLoopCounter = 0;
            // Upper bound for the loop guard: no section can have more lines than the whole file.
            int vm_nLoopMaxRange = vm_tFileArray.Length;

            int vm_nLineCounter = 0;
            int vm_nStartIndex = vm_nLineIndex[vm_nLineCounter];
            int vm_nSentenceNumber = vm_nSentenceNumberPerLine[vm_nLineCounter];
            string vm_sEndString = vm_sLineEnd[vm_nLineCounter];
            int vm_nFontDowmCounter = 0;

            vm_nLoopCounter = 0;
            vm_nLineCounter = 0;
            vm_nStartIndex = vm_nLineIndex[vm_nLineCounter];
            vm_nSentenceNumber = vm_nSentenceNumberPerLine[vm_nLineCounter];
            vm_sEndString = vm_sLineEnd[vm_nLineCounter];

            // The end line is known to exist at or after the section header, so the loop stops
            // there; i counts file lines and is what the error messages report.
            for (int i = vm_nStartIndex; vm_tFileArray[i] != vm_sEndString; ++i)
            {
                //guard loop var not change
                ++vm_nLoopCounter;
                // A section can never take more iterations than the file has lines, so exceeding
                // that means the loop has run past its section.
                if (vm_nLoopCounter > vm_nLoopMaxRange)
                {
                    //show error message
                    MB.m_S_FileFormatError(vm_sFileData, "Loop too much in" + vm_sLineName[vm_nLineCounter], "000000000023", -1, "N/A");
                    System.Environment.Exit(1);
                }

                // Lines without the exact, case-sensitive "DATA:" prefix, such as blank lines or
                // notes, are skipped without counting as entries.
                if (vm_tFileArray[i].Length < 5 || vm_tFileArray[i].Substring(0, 5) != "DATA:")
                {
                    continue;
                }

                // Example: "DATA:0,Arial,9,Bold" leaves "0,Arial,9,Bold".
                string vm_sStrippedDataString = vm_tFileArray[i].Substring(5, vm_tFileArray[i].Length - 5);

                // Splits on every comma, so a comma inside a value would add a field and fail the
                // count check below.
                string[] vm_sSplitResult = vm_sStrippedDataString.Split(new char[] { ',' });

                //if sentence range < define than show error message 
                if (vm_sSplitResult.Length != vm_nSentenceNumber)
                {
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter number is diffent form define", "000000000024", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }

                //Font sentence
                //<FontIndex>,<FontFamilyName>,<FontEmSize>,<{FontStyle}>

                //check sentence by sentence if got any error than show error message
                try
                {
                    //"FontIndex"
                    int vm_nFontIndex = System.Convert.ToInt32(vm_sSplitResult[0]);
                    // Font lines must number themselves 0, 1, 2 and so on in file order, so that a
                    // font index written in a label or button line equals the font's position in
                    // vm_cFontList.
                    if (vm_nFontIndex != vm_nFontDowmCounter)
                    {
                        MB.m_S_FileFormatError(vm_sFileData, "data parameter context is not correct,\nfont index is not correct.", "000000000025", i, vm_tFileArray[i]);
                        System.Environment.Exit(1);
                    }

                    //"vm_sFontFamilyName"
                    string vm_sFontFamilyName = vm_sSplitResult[1];

                    //"FontEmSize"
                    float vm_fFontEmSize = System.Convert.ToSingle(vm_sSplitResult[2]);
                    // Only the size is scaled; label positions and sizes below are stored as
                    // written.
                    vm_fFontEmSize *= vm_dDpiRatio;

                    //"FontStyle"
                    System.Drawing.FontStyle vm_FontStyle = System.Drawing.FontStyle.Regular;
                    // Only one exact, case-sensitive style name per font is accepted, so combined
                    // styles cannot be written here.
                    switch (vm_sSplitResult[3])
                    {
                        case "Bold":
                            vm_FontStyle = System.Drawing.FontStyle.Bold;
                            break;
                        case "Italic":
                            vm_FontStyle = System.Drawing.FontStyle.Italic;
                            break;
                        case "Regular":
                            vm_FontStyle = System.Drawing.FontStyle.Regular;
                            break;
                        case "Strikeout":
                            vm_FontStyle = System.Drawing.FontStyle.Strikeout;
                            break;
                        case "Underline":
                            vm_FontStyle = System.Drawing.FontStyle.Underline;
                            break;
                        default:
                            MB.m_S_FileFormatError(vm_sFileData, "data parameter context is not correct,\nfont style is not correct.", "000000000026", i, vm_tFileArray[i]);
                            // Exit ends the process, so the break after it is never reached in
                            // practice.
                            System.Environment.Exit(1);
                            break;
                    }

                    // The Font constructor throws ArgumentException for an em size of zero or
                    // less, which the catch below turns into a format error.
                    vm_cFontList.Add(new System.Drawing.Font(vm_sFontFamilyName, vm_fFontEmSize, vm_FontStyle));

                    // Advanced only after the font is added, so the next line must carry the next
                    // index.
                    ++vm_nFontDowmCounter;
                }
                catch (Exception ex)
                {
                    // Conversion failures from Convert.ToInt32 or Convert.ToSingle, such as a
                    // non-numeric index or size, end up here.
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter context is not correct", "000000000027", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }
            }

            //=======================================
            //load all label in FORM1
            //=======================================
            vm_nLoopCounter = 0;
            // The second section in the file is read as labels.
            vm_nLineCounter = 1;
            vm_nStartIndex = vm_nLineIndex[vm_nLineCounter];
            vm_nSentenceNumber = vm_nSentenceNumberPerLine[vm_nLineCounter];
            vm_sEndString = vm_sLineEnd[vm_nLineCounter];

            for (int i = vm_nStartIndex; vm_tFileArray[i] != vm_sEndString; ++i)
            {
                //guard loop var not change
                ++vm_nLoopCounter;
                if (vm_nLoopCounter > vm_nLoopMaxRange)
                {
                    //show error message
                    MB.m_S_FileFormatError(vm_sFileData, "Loop too much in " + vm_sLineName[vm_nLineCounter], "000000000028", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }

                if (vm_tFileArray[i].Length < 5 || vm_tFileArray[i].Substring(0, 5) != "DATA:")
                {
                    continue;
                }

                string vm_sStrippedDataString = vm_tFileArray[i].Substring(5, vm_tFileArray[i].Length - 5);

                string[] vm_sSplitResult = vm_sStrippedDataString.Split(new char[] { ',' });

                //if sentence range < define than show error message 
                if (vm_sSplitResult.Length != vm_nSentenceNumber)
                {
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter number is diffent form define", "000000000029", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }

                //FORM1_LABEL  sentence
                //<label name>,<text>,<FontIndex>,<Point X>,<Point Y>,<AutoSize>,<Width>,<Height>,<IsRightToLeft>

                //check sentence by sentence if got any error than show error message
                try
                {
                    // A new TText per line, so each key owns its own entry.
                    TText vm_tText = new TText();

                    //"text"
                    vm_tText.vm_sText = m_F_s_DecodeSpecialSign(vm_sSplitResult[1]);

                    //"FontIndex"
                    vm_tText.vm_cFont = vm_cFontList[System.Convert.ToInt32(vm_sSplitResult[2])];

                    //"Point"
                    int vm_nPointX = System.Convert.ToInt32(vm_sSplitResult[3]);
                    int vm_nPointY = System.Convert.ToInt32(vm_sSplitResult[4]);
                    // The position is kept in the file's units, without the DPI ratio.
                    vm_tText.vm_cLocaton = new Point(vm_nPointX, vm_nPointY);

                    //"AutoSize"
                    string vm_sAutoSize = vm_sSplitResult[5];
                    // A value other than true or false, in any letter case, is reported with its
                    // own error code and ends the process inside the helper, so it never reaches
                    // the catch below.
                    Boolean vm_bAutoSize = this.m_F_s_Str2Bool(vm_sFileData, vm_sAutoSize, "data parameter AutoSize is not correct", "000000000068", i, vm_tFileArray[i]);
                    vm_tText.vm_bIsAutoSize = vm_bAutoSize;

                    //size
                    int vm_nWidth = System.Convert.ToInt32(vm_sSplitResult[6]);
                    int vm_nHeight = System.Convert.ToInt32(vm_sSplitResult[7]);
                    vm_tText.vm_cSize = new Size(vm_nWidth, vm_nHeight);

                    //"IsRightToLeft"
                    string vm_sIsRightToLeft = vm_sSplitResult[8];
                    Boolean vm_bIsRightToLeft = this.m_F_s_Str2Bool(vm_sFileData, vm_sIsRightToLeft, "data parameter IsRightToLeft is not correct", "000000000069", i, vm_tFileArray[i]);
                    vm_tText.vm_sIsRightToLeft = vm_bIsRightToLeft;

                    //"key"
                    string vm_sKey = vm_sSplitResult[0];

                    // Dictionary.Add throws on a repeated key, so a duplicate key, even one
                    // already used in another section, becomes a format error in the catch below.
                    vm_cLanguageDictionary.Add(vm_sKey, vm_tText);
                }
                catch (Exception ex)
                {
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter context is not correct", "000000000030", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }
            }

            //=======================================
            //load all button
            //=======================================
            vm_nLoopCounter = 0;
            // The third section in the file is read as buttons; their entries go into the same
            // dictionary as labels, so label and button keys share one set of names.
            vm_nLineCounter = 2;
            vm_nStartIndex = vm_nLineIndex[vm_nLineCounter];
            vm_nSentenceNumber = vm_nSentenceNumberPerLine[vm_nLineCounter];
            vm_sEndString = vm_sLineEnd[vm_nLineCounter];

            for (int i = vm_nStartIndex; vm_tFileArray[i] != vm_sEndString; ++i)
            {
                //guard loop var not change
                ++vm_nLoopCounter;
                if (vm_nLoopCounter > vm_nLoopMaxRange)
                {
                    //show error message
                    MB.m_S_FileFormatError(vm_sFileData, "Loop too much in " + vm_sLineName[vm_nLineCounter], "20160711072202", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }

                if (vm_tFileArray[i].Length < 5 || vm_tFileArray[i].Substring(0, 5) != "DATA:")
                {
                    continue;
                }

                string vm_sStrippedDataString = vm_tFileArray[i].Substring(5, vm_tFileArray[i].Length - 5);

                string[] vm_sSplitResult = vm_sStrippedDataString.Split(new char[] { ',' });

                //if sentence range < define than show error message 
                if (vm_sSplitResult.Length != vm_nSentenceNumber)
                {
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter number is diffent form define", "20160711072217", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }

                //FORM1_BUTTON  sentence
                //<button name>,<text>,<FontIndex>,<{ContentAlignment}>

                //check sentence by sentence if got any error than show error message
                try
                {
                    TText vm_tText = new TText();

                    //"text"
                    vm_tText.vm_sText = m_F_s_DecodeSpecialSign(vm_sSplitResult[1]);

                    //"FontIndex"
                    vm_tText.vm_cFont = vm_cFontList[System.Convert.ToInt32(vm_sSplitResult[2])];

                    //"vm_cContentAlignment"
                    switch (vm_sSplitResult[3])
                    {
                        case "TopLeft":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.TopLeft;
                            break;
                        case "TopCenter":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.TopCenter;
                            break;
                        case "TopRight":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.TopRight;
                            break;
                        case "MiddleLeft":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            break;
                        case "MiddleCenter":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                            break;
                        case "MiddleRight":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
                            break;
                        case "BottomLeft":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.BottomLeft;
                            break;
                        case "BottomCenter":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
                            break;
                        case "BottomRight":
                            vm_tText.vm_cContentAlignment = System.Drawing.ContentAlignment.BottomRight;
                            break;
                        default:
                            MB.m_S_FileFormatError(vm_sFileData, "data parameter ContentAlignment is not correct", "20160712113036", i, vm_tFileArray[i]);
                            System.Environment.Exit(1);
                            break;
                    }

                    //"key"
                    string vm_sKey = vm_sSplitResult[0];

                    // Buttons set only text, font and alignment; the position, size and flags used
                    // by labels are not filled from the file.
                    vm_cLanguageDictionary.Add(vm_sKey, vm_tText);
                }
                catch (Exception ex)
                {
                    MB.m_S_FileFormatError(vm_sFileData, "data parameter context is not correct", "20160712113141", i, vm_tFileArray[i]);
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Works in two passes: escapes are first swapped for bracket placeholders, then the
        /// placeholders for real characters. This keeps an escaped backslash from joining the next
        /// letter; for example, the file text a\\nb becomes a, a backslash, n, b rather than a line
        /// break. "[[dot]]" stands for a comma, which the line format cannot hold directly.
        /// </summary>
        private string m_F_s_DecodeSpecialSign(string vm_sStr)
        {
            // The doubled backslash is replaced first, before any sequence it could be part of.
            vm_sStr = vm_sStr.Replace("\\\\", "[[0]]");
            vm_sStr = vm_sStr.Replace("\\\"", "[[1]]");
            vm_sStr = vm_sStr.Replace("\\t", "[[2]]");
            vm_sStr = vm_sStr.Replace("\\n", "[[3]]");

            vm_sStr = vm_sStr.Replace("[[0]]", "\\");
            vm_sStr = vm_sStr.Replace("[[1]]", "\"");
            vm_sStr = vm_sStr.Replace("[[2]]", "\t");
            vm_sStr = vm_sStr.Replace("[[3]]", "\n");

            // Done last, after the placeholders are resolved.
            vm_sStr = vm_sStr.Replace("[[dot]]", ",");
            return vm_sStr;
        }

        /// <summary>
        /// Accepts true or false in any letter case and otherwise reports the given reason, code,
        /// line and text and ends the process.
        /// </summary>
        private Boolean m_F_s_Str2Bool(String vm_sPath, string vm_sStr, string vm_sErrorReason, string vm_sErrorCode, int vm_nErrorLine, string vm_sErrorText)
        {
            // ToLower uses the current culture, so the comparison is made on the lowered form of
            // whatever was written.
            string vm_sStrLower = vm_sStr.ToLower();

            switch (vm_sStrLower)
            {
                case "true":
                    return true;
                case "false":
                    return false;
            }

            MB.m_S_FileFormatError(vm_sPath, vm_sErrorReason, vm_sErrorCode, vm_nErrorLine, vm_sErrorText);
            System.Environment.Exit(1);
            // Never reached once Exit has ended the process; it is there because C# requires every
            // path to return a value.
            return true;
        }

        //search or lan or exit picture is not include in lanf file
        private void m_S_AddAllLanguagePicture(ref System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> vm_cLanguagePicture, int vm_nSelectLangIndex)
        {
            // All twelve files are checked before any is decrypted, so a missing picture ends the
            // process before the dictionary is cleared.
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sSearchDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sSearchEnablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sViewDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sViewEnablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sLanDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sLanEnablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sWirelessDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sWirelessEnablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sExitDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sExitEnablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sBatchDisablePath);
            IO.m_S_checkFileExsit_IfNotExistThenExit(IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sBatchEnablePath);

            //1 Clear all picture in the dictionary
            vm_cLanguagePicture.Clear();

            // Set before each decryption, so the catch below can name the file that failed.
            string vm_sPath = "";

            // The same shared password decrypts the data files in IO.
            string vm_sPassword = GB.vg_sPassword;

            //2 save new picture in the dictionary
            try
            {
                // Enabled pictures are stored under "button_" plus the button name; disabled ones
                // get "_disable" appended, the suffix m_F_c_GetPicture adds when asked for a
                // disabled picture.
                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sSearchEnablePath;
                System.Drawing.Bitmap vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Search", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sViewEnablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_View", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sLanEnablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_LAN", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sWirelessEnablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Wireless", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sExitEnablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Exit", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sBatchEnablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Batch", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sSearchDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Search_disable", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sViewDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_View_disable", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sLanDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_LAN_disable", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sWirelessDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Wireless_disable", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sExitDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Exit_disable", vm_cPicture);

                vm_sPath = IO.vg_tLangDataList[vm_nSelectLangIndex].vm_sBatchDisablePath;
                vm_cPicture = AES.AES_DecryptFileToBitmap(vm_sPath, vm_sPassword);
                vm_cLanguagePicture.Add("button_Batch_disable", vm_cPicture);
            }
            catch (Exception Ex)
            {
                // Any decryption or bitmap failure ends the process; pictures added before the
                // failure are not used.
                MB.m_S_CrashError("picture load error\n" + "path:" + vm_sPath, "000000000041");
                System.Environment.Exit(1);
            }
        }

        /// <summary>
        /// Returns the label or button entry stored under the key; a key the language file does not
        /// define shows an error naming the key and ends the process.
        /// </summary>
        public TText m_F_s_GetText(String vm_sTextKey)
        {
            if (vm_cLanguageDictionary.ContainsKey(vm_sTextKey) == true)
            {
                return vm_cLanguageDictionary[vm_sTextKey];
            }
            else
            {
                MB.m_S_CrashError("Language load the undefine Key\nKey: " + vm_sTextKey, "000000000070");
                System.Environment.Exit(1);
                // Never reached in practice; it only gives this path a return value.
                return new TText();
            }
        }

        /// <summary>
        /// Example: ("button_LAN", false) looks up "button_LAN_disable". An unknown key throws
        /// KeyNotFoundException rather than showing an error.
        /// </summary>
        public System.Drawing.Bitmap m_F_c_GetPicture(String vm_sTextKey, Boolean vm_bEnable)
        {
            if (vm_bEnable == true)
            {
                return vm_cLanguagePicture[vm_sTextKey];
            }
            else
            {
                return vm_cLanguagePicture[vm_sTextKey + "_disable"];
            }
        }
    }
}
