/*
 * Reads and writes a single setting in the file at the path IO.m_F_s_PathFromApp builds from
 * .\config.ini. The constructor loads the file once, takes "name=value" lines and keeps only the
 * value of "Find condition", which vm_sFindCondition exposes. m_S_Save replaces the whole file
 * with one line, and the property is not refreshed after saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace IP_Wizard_III
{
    public class Configini
    {
        private readonly string vm_sPathForConfigini = @".\config.ini";

        /// <summary>
        /// Stays null when the file is missing or has no "Find condition" line.
        /// </summary>
        private string vm_sFindCondition_;
        //暫時用來記錄最新的Settings通知
        public string vm_sFindCondition
        {
            get 
            {
                return vm_sFindCondition_;
            }
        }

        public Configini()
        {
            if (m_F_b_Exist())
            {
                string[] vm_tLines = m_F_Read();
                foreach (string vm_sLine in vm_tLines)
                {
                    // A line with more than one '=' splits into more than two parts and is
                    // ignored, so a value containing '=' is dropped. If the key appears more than
                    // once, the last one wins.
                    string[] vm_sParts = vm_sLine.Split('=');
                    if (vm_sParts.Length == 2)
                    {
                        string vm_sPartName = vm_sParts[0];
                        string vm_sPartValue = vm_sParts[1];
                        switch (vm_sPartName)
                        {
                            case "Find condition":
                                vm_sFindCondition_ = vm_sPartValue;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        public void m_S_Save(ConfiginiData vm_tData)
        {
            List<string> vm_tSaveList = new List<string>();
            string vm_sStr = vm_tData.vm_sFindCondition;
            // The string is written as it is, so the constructor can read it back only if it
            // already has the form "Find condition=value".
            vm_tSaveList.Add(vm_sStr);
            string[] vm_sLines = vm_tSaveList.ToArray();
            m_S_Write(vm_sLines);
        }

        private bool m_F_b_Exist()
        {
            string vm_sPath = m_F_s_Path();
            return File.Exists(vm_sPath);
        }

        private string[] m_F_Read()
        {
            string vm_sPath = m_F_s_Path();
            return File.ReadAllLines(vm_sPath);
        }

        private void m_S_Write(string[] vm_sContext)
        {
            string vm_sPath = m_F_s_Path();
            // WriteAllLines overwrites any existing file.
            File.WriteAllLines(vm_sPath, vm_sContext);
        }

        private string m_F_s_Path()
        {
            return IO.m_F_s_PathFromApp(vm_sPathForConfigini);
        }
    }
}
