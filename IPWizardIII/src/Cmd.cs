/*
 * Runs shell and `arp -a` commands hidden and returns what they write to standard output.
 * GetARPResult captures the raw `arp -a` text and GetIPInfo splits it into pairs. m_F_s_ArpInfo
 * then reduces those pairs to the first token of each kept line. Failures in capture or parsing
 * are rethrown wrapped with a message naming the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
namespace IP_Wizard_III {
    class Cmd {
        /// <summary>
        /// Runs the text through cmd.exe with /c, so shell syntax in the command is interpreted.
        /// Reads only standard output; standard error is redirected but never read, and the process
        /// is closed once its output has ended.
        /// </summary>
        public static string Run(string command) {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = "/c " + command;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.Close();
            return output;
        }
        private static string GetARPResult() {
            Process p = null;
            string output = string.Empty;
            try {
                // No window is created, and only standard output is redirected, so the whole table
                // is read as one string.
                p = Process.Start(
                     new ProcessStartInfo("arp", "-a") { CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true }
                 );
                output = p.StandardOutput.ReadToEnd();
            } catch (Exception exc) {
                throw new Exception("IPInfo: Error Retrieving 'arp -a' Results", exc);
            } finally {
                // The process is closed in finally, so it is released even when starting or
                // reading throws.
                if (p != null)
                    p.Close();
            }
            return output;
        }
        public static List<string[]> GetIPInfo() {
            List<string[]> list;
            try {
                list = new List<string[]>();
                string cmdOutput = GetARPResult();
                // Splitting on both characters leaves empty strings between each \r and \n; the
                // check below skips them.
                string[] lines = cmdOutput.Split(new char[] { '\n', '\r' });
                foreach (string line in lines) {
                    if (!String.IsNullOrEmpty(line)) {
                        string[] pieces = line.Split(new char[] { ' ', '\t' });
                        pieces = pieces.Where(piece => !String.IsNullOrEmpty(piece)).ToArray();
                        if (pieces.Length == 3) {
                            list.Add(new string[] {
                                    pieces[1], pieces[0]
                                    });
                        }
                    }
                }
                return list;
            } catch (Exception exception) {
                // Capture errors are caught here too, so they arrive wrapped twice.
                throw new Exception("IPInfo: Error Parsing 'arp -a' results", exception);
            }
        }
        /// <summary>
        /// The array has one slot per parsed entry. An empty table gives an empty array.
        /// </summary>
        public static string[] m_F_s_ArpInfo() {
            var ip = GetIPInfo();
            string[] IPBuf = new string[ip.Count];
            for (int Index = 0; Index < ip.Count; Index++) {
                IPBuf[Index] = ip[Index][1];
            }
            return IPBuf;
        }

    }
}
