/*
 * Whether the selected entry is connected by Ethernet or wireless.
 */
namespace IP_Wizard_III {
    public enum ListViewSelectedConnectStatus {
        Ethernet,
        Wireless
    }
}
