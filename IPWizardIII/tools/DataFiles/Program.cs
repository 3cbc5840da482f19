using System;
using System.IO;
using AES_Function;

namespace DataFiles
{
    /// <summary>
    /// Build step: writes the program's data files from the plain sources in data/, encrypted
    /// with the program's own AES functions and password, as the program reads them. Text files
    /// become .dat with CRLF lines, pictures become .dat, and the XML skin is copied as it is.
    /// Arguments: password, source folder, target folder.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string vm_sPassword = args[0];
            string vm_sSource = Path.GetFullPath(args[1]);
            string vm_sTarget = Path.GetFullPath(args[2]);
            foreach (string vm_sFile in Directory.GetFiles(vm_sSource, "*", SearchOption.AllDirectories))
            {
                string vm_sOut = Path.Combine(vm_sTarget, vm_sFile.Substring(vm_sSource.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(vm_sOut));
                switch (Path.GetExtension(vm_sFile))
                {
                    case ".txt":
                        string vm_sText = File.ReadAllText(vm_sFile).Replace("\r\n", "\n").Replace("\n", "\r\n");
                        AES.AES_EncryptStrToFile(vm_sText, vm_sPassword, Path.ChangeExtension(vm_sOut, ".dat"));
                        break;
                    case ".xml":
                        File.Copy(vm_sFile, vm_sOut, true);
                        break;
                    default:
                        AES.AES_EncryptFileToFile(vm_sFile, vm_sPassword, Path.ChangeExtension(vm_sOut, ".dat"));
                        break;
                }
            }
        }
    }
}
