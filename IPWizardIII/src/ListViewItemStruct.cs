/*
 * Text for one device entry: name, IP, port, MAC and firmware version.
 */
namespace IP_Wizard_III {
    public struct listViewItemStruct {
        public string vm_sDeviceName;
        public string vm_sIp;
        public string vm_sPort;
        public string vm_sMac;
        public string vm_sFirmwareVersion;
    }
}
