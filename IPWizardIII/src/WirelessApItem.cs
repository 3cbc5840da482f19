/*
 * One access point from a wireless scan, every field held as text, including channel and signal.
 */
namespace IP_Wizard_III {
    public struct WirelessApItem {
        public string MAC;
        public string SSID;
        public string MODE;
        public string CHANNEL;
        public string ENCRYPTION;
        public string SIGNAL;
        public string WPAMETHOD;
        public string CIPHERMODE;
    }
}
