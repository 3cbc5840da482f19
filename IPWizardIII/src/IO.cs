/*
 * Locates the program's files relative to the executable's folder and holds the results in shared
 * static fields. m_F_b_CheckFileAllExist_StoreIndexData must run first: it decrypts the index
 * file, splits it into sections with m_F_b_CheckAESFileIsUsable and m_F_s_SectionData, and fills
 * the data file paths and vg_tLangDataList. Clanguage then reaches a language by its position in
 * that list. The same section reader is used for the language files, and the Language.ini helpers
 * read and write the chosen language id as a single line.
 */
using AES_Function;
using System;
using System.Collections.Generic;
using System.IO;

namespace IP_Wizard_III
{
    /// <summary>
    /// Finds the program's files beside the executable. The index file names the data files and,
    /// per language, its language file and menu pictures. Every data file is AES text read with
    /// GB.vg_sPassword; its lines hold sections, each opened by "#SECTION:NAME,FieldCount" and closed
    /// by "#END:NAME", with the data lines in between.
    /// </summary>
    static class IO
    {
        /// <summary>
        /// Relative paths are combined with the executable's folder by m_F_s_PathFromApp, so the
        /// current working directory does not matter.
        /// </summary>
        private const string vm_sIndexPath = @".\Data\Index.dat";
        private const string vm_sLanguageiniPath = @".\Language.ini";
        private const string vm_sSectionStart = "#SECTION:";
        private const string vm_sSectionEnd = "#END:";

        /// <summary>
        /// Kept in the order of the index file's language lines; a language's position here is the
        /// index Clanguage takes.
        /// </summary>
        public static List<LangData> vg_tLangDataList = new List<LangData>();
        public static string vg_sSkinDataPath = "";
        public static string vg_sParameterFilePath = "";
        public static string vg_sLogoPath = "";
        public static string vg_sIcon16Path = "";
        public static string vg_sIcon32Path = "";
        public static string vg_sFindButton_Enable__Path = "";
        public static string vg_sFindButton_Disable__Path = "";

        public static string m_F_s_PathFromApp(string vm_sPath)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, vm_sPath);
        }

        public static bool m_b_s_CheckFileExist(string vm_sFileName)
        {
            return File.Exists(m_F_s_PathFromApp(vm_sFileName));
        }

        /// <summary>
        /// Uses the path as given, without the executable's folder; the language picture paths
        /// passed in were already made full paths when the index was read.
        /// </summary>
        public static void m_S_checkFileExsit_IfNotExistThenExit(string vm_sPath)
        {
            if (File.Exists(vm_sPath) == false)
            {
                MB.m_S_CrashErrorAndExit("File is not exist.\nPath:" + vm_sPath, "000000000077");
            }
        }

        /// <summary>
        /// Reads the index: section 0 holds key,path of the data files, section 1 one line per
        /// language (id, name, language file, then the disabled and enabled pictures of search,
        /// view, LAN, wireless, exit and batch). Every path must exist; otherwise the error is
        /// shown here and false returned.
        /// </summary>
        public static bool m_F_b_CheckFileAllExist_StoreIndexData()
        {
            // On any failure below, the message has already been shown, so callers only need to
            // act on false.
            string vm_sIndexFullPath = m_F_s_PathFromApp(vm_sIndexPath);
            if (File.Exists(vm_sIndexFullPath) == false)
            {
                MB.m_S_CrashError("Can't not find the index file.\nPath:" + vm_sIndexFullPath, "000000000078");
                return false;
            }
            int[] vm_nLineIndex;
            int[] vm_nFieldNumber;
            string[] vm_sLineEnd;
            string[] vm_sLineName;
            string[] vm_sLines;
            if (m_F_b_CheckAESFileIsUsable(vm_sIndexFullPath, out vm_nLineIndex, out vm_nFieldNumber, out vm_sLineEnd, out vm_sLineName, out vm_sLines) == false)
            {
                return false;
            }
            List<string> vm_sAllPath = new List<string>();
            // Section 0 lines are key,path pairs.
            foreach (string[] vm_sData in m_F_s_SectionData(vm_sLines, vm_nLineIndex[0], vm_nFieldNumber[0], vm_sLineEnd[0]))
            {
                string vm_sPath = m_F_s_PathFromApp(vm_sData[1]);
                vm_sAllPath.Add(vm_sPath);
                // Keys not listed here are ignored, but their paths are still checked for
                // existence below.
                switch (vm_sData[0])
                {
                    case "Skin":
                        vg_sSkinDataPath = vm_sPath;
                        break;
                    case "Parameter":
                        vg_sParameterFilePath = vm_sPath;
                        break;
                    case "Logo":
                        vg_sLogoPath = vm_sPath;
                        break;
                    case "Icon16":
                        vg_sIcon16Path = vm_sPath;
                        break;
                    case "Icon32":
                        vg_sIcon32Path = vm_sPath;
                        break;
                    case "FindButton_Enable":
                        vg_sFindButton_Enable__Path = vm_sPath;
                        break;
                    case "FindButton_Disable":
                        vg_sFindButton_Disable__Path = vm_sPath;
                        break;
                }
            }
            // Cleared first so that reading the index again does not duplicate languages.
            vg_tLangDataList.Clear();
            foreach (string[] vm_sData in m_F_s_SectionData(vm_sLines, vm_nLineIndex[1], vm_nFieldNumber[1], vm_sLineEnd[1]))
            {
                // Entries 0 and 1 stay null because those fields are the id and the name, not
                // paths.
                string[] vm_sPath = new string[vm_sData.Length];
                // The section's field count must be at least 15, since fields 2 to 14 are read
                // below; any extra paths are only checked for existence.
                for (int i = 2; i < vm_sData.Length; i++)
                {
                    vm_sPath[i] = m_F_s_PathFromApp(vm_sData[i]);
                    vm_sAllPath.Add(vm_sPath[i]);
                }
                LangData vm_tLangData = new LangData();
                vm_tLangData.vm_sId = vm_sData[0];
                vm_tLangData.vm_sName = vm_sData[1];
                vm_tLangData.vm_sLangFilePath = vm_sPath[2];
                vm_tLangData.vm_sSearchDisablePath = vm_sPath[3];
                vm_tLangData.vm_sSearchEnablePath = vm_sPath[4];
                vm_tLangData.vm_sViewDisablePath = vm_sPath[5];
                vm_tLangData.vm_sViewEnablePath = vm_sPath[6];
                vm_tLangData.vm_sLanDisablePath = vm_sPath[7];
                vm_tLangData.vm_sLanEnablePath = vm_sPath[8];
                vm_tLangData.vm_sWirelessDisablePath = vm_sPath[9];
                vm_tLangData.vm_sWirelessEnablePath = vm_sPath[10];
                vm_tLangData.vm_sExitDisablePath = vm_sPath[11];
                vm_tLangData.vm_sExitEnablePath = vm_sPath[12];
                vm_tLangData.vm_sBatchDisablePath = vm_sPath[13];
                vm_tLangData.vm_sBatchEnablePath = vm_sPath[14];
                vg_tLangDataList.Add(vm_tLangData);
            }
            // Existence is checked only after both sections are read, and the first missing path
            // is the one reported.
            foreach (string vm_sPath in vm_sAllPath)
            {
                if (File.Exists(vm_sPath) == false)
                {
                    MB.m_S_CrashError("Can't not find the file.\nPath:" + vm_sPath, "000000000079");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The DATA: lines of one section split into fields; a line with another field count is a
        /// format error.
        /// </summary>
        private static List<string[]> m_F_s_SectionData(string[] vm_sLines, int vm_nStart, int vm_nFieldNumber, string vm_sEnd)
        {
            List<string[]> vm_tResult = new List<string[]>();
            // Runs until the section's end line, which m_F_b_CheckAESFileIsUsable has confirmed
            // exists.
            for (int i = vm_nStart; vm_sLines[i] != vm_sEnd; i++)
            {
                if (vm_sLines[i].StartsWith("DATA:") == false)
                {
                    continue;
                }
                string[] vm_sData = vm_sLines[i].Substring(5).Split(',');
                if (vm_sData.Length != vm_nFieldNumber)
                {
                    // The error names the index file because this private helper is only called
                    // while reading the index.
                    MB.m_S_FileFormatError(m_F_s_PathFromApp(vm_sIndexPath), "data parameter number is diffent form define", "000000000080", i, vm_sLines[i]);
                    Environment.Exit(1);
                }
                vm_tResult.Add(vm_sData);
            }
            return vm_tResult;
        }

        /// <summary>
        /// Decrypts the file and finds its sections in file order: for each, the line after its
        /// start line, its field count, its end line and its name. A file that cannot be decrypted,
        /// or a section without a valid field count or end line, shows the error and ends the
        /// process.
        /// </summary>
        public static bool m_F_b_CheckAESFileIsUsable(string vm_sPath, out int[] vm_nLineIndex, out int[] vm_nSentenceNumberPerLine, out string[] vm_sLineEnd, out string[] vm_sLineName, out string[] vm_tFileArray)
        {
            List<int> vm_nStart = new List<int>();
            List<int> vm_nNumber = new List<int>();
            List<string> vm_sEnd = new List<string>();
            List<string> vm_sName = new List<string>();
            try
            {
                // Decrypts the whole file with the shared password and splits the result into
                // lines.
                vm_tFileArray = AES.m_F_s_FileStrToStrArr(AES.AES_DecryptFileToStr(vm_sPath, GB.vg_sPassword));
            }
            catch (Exception)
            {
                MB.m_S_CrashErrorAndExit("File can't be read.\nPath:" + vm_sPath, "000000000081");
                // The rethrow means no path returns with vm_tFileArray unassigned, as C# requires
                // of out parameters.
                throw;
            }
            for (int i = 0; i < vm_tFileArray.Length; i++)
            {
                if (vm_tFileArray[i].StartsWith(vm_sSectionStart) == false)
                {
                    continue;
                }
                // Example: "#SECTION:ABC,4" gives the name ABC, a count of 4 and the end line
                // "#END:ABC".
                string[] vm_sHeader = vm_tFileArray[i].Substring(vm_sSectionStart.Length).Split(',');
                int vm_nFieldNumber = 0;
                // The end line is searched for from the header onward, so an end line placed only
                // before the header is rejected.
                if (vm_sHeader.Length != 2 || int.TryParse(vm_sHeader[1], out vm_nFieldNumber) == false
                    || Array.IndexOf(vm_tFileArray, vm_sSectionEnd + vm_sHeader[0], i) < 0)
                {
                    MB.m_S_FileFormatError(vm_sPath, "section is not correct", "000000000082", i, vm_tFileArray[i]);
                    Environment.Exit(1);
                }
                // The first line inside the section, where readers begin.
                vm_nStart.Add(i + 1);
                vm_nNumber.Add(vm_nFieldNumber);
                vm_sEnd.Add(vm_sSectionEnd + vm_sHeader[0]);
                vm_sName.Add(vm_sHeader[0]);
            }
            vm_nLineIndex = vm_nStart.ToArray();
            vm_nSentenceNumberPerLine = vm_nNumber.ToArray();
            vm_sLineEnd = vm_sEnd.ToArray();
            vm_sLineName = vm_sName.ToArray();
            // Always true when it returns, since every failure above ends the process.
            return true;
        }

        public static int m_F_n_GetIndexFromLanguageId(string vm_sId)
        {
            // Returns the position of the first language with that id, or -1 if none matches.
            return vg_tLangDataList.FindIndex(vm_tLang => vm_tLang.vm_sId == vm_sId);
        }

        public static bool m_F_s_CheckLanguageFileExist(string vm_sId)
        {
            int vm_nIndex = m_F_n_GetIndexFromLanguageId(vm_sId);
            // The index check comes first, so an unknown id returns false without indexing the
            // list.
            return vm_nIndex >= 0 && File.Exists(vg_tLangDataList[vm_nIndex].vm_sLangFilePath);
        }

        public static bool m_F_s_CheckLanguageiniExist()
        {
            return File.Exists(m_F_s_PathFromApp(vm_sLanguageiniPath));
        }

        /// <summary>
        /// File.ReadAllLines throws if the file is missing, so callers check with
        /// m_F_s_CheckLanguageiniExist first.
        /// </summary>
        public static string[] m_F_ReadLanguageini()
        {
            return File.ReadAllLines(m_F_s_PathFromApp(vm_sLanguageiniPath));
        }

        public static void m_F_WriteLanguageini(string vm_sId)
        {
            // Overwrites the file with a single line holding only the id.
            File.WriteAllLines(m_F_s_PathFromApp(vm_sLanguageiniPath), new string[] { vm_sId });
        }
    }
}
