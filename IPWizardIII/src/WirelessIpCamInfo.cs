/*
 * A device's wireless settings kept entirely as strings: its wireless MAC, network identity, mode,
 * security mode, channels and active flag, followed by two security groups.
 */
namespace IP_Wizard_III {
    public struct WirelessIpCamInfo {
        public string WireLessMac;
        public string ESSID;
        public string BSSID;
        public string Mode;
        public string SecurityMode;
        public string Channel;
        public string MaxChannel;
        public string Active;
        /// <summary>
        /// The W0_ fields hold one security group: method, mode, enabled flag, key generation
        /// method, passphrase and key.
        /// </summary>
        public string W0_Method;
        public string W0_SecurityMode;
        public string W0_Enabled;
        public string W0_GenerationMethod;
        public string W0_Passphrase;
        public string W0_Key;
        /// <summary>
        /// The WEP_ fields hold WEP settings, with four key slots and the active key choice.
        /// </summary>
        public string WEP_Authentication;
        public string WEP_Enabled;
        public string WEP_KeyLength;
        public string WEP_GenerationMethod;
        public string WEP_Passphrase;
        public string WEP_Key1;
        public string WEP_Key2;
        public string WEP_Key3;
        public string WEP_Key4;
        public string WEP_ActiveKey;
    }
}
