/*
 * A video profile name together with a flag reporting an error.
 */
namespace IP_Wizard_III {
    public struct VideoProfileData {
        public bool vm_bErrer;
        public string vm_sProfileName;
    }
}
