/*
 * Holds one saved setting, the find condition, as plain text.
 */
namespace IP_Wizard_III {
    public struct ConfiginiData {
        public string vm_sFindCondition;
    }
}
