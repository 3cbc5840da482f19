/*
 * Selects the device discovery method: basic browse or ONVIF.
 */
namespace IP_Wizard_III {
    public enum SearchType {
        Basic,
        Onvif
    }
}
