/*
 * One device's details as strings, including its port and its MAC in two forms.
 */
namespace IP_Wizard_III {
    public struct IpCamInfoStruct {
        public string vm_sDeviceTitle;
        public string vm_sIpAddress;
        public string vm_sPort;
        public string vm_sMac;
        public string vm_sMacOnlyEngilish;
        public string vm_sSoftwareVersion;
    }
}
