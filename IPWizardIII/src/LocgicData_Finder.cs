/*
 * A search request: the text to look for and which field to match it against.
 */
namespace IP_Wizard_III {
    internal struct LocgicData_Finder {
        public string vm_sFindText;
        public FindCondition vm_tFindCondition;
    }
}
