/*
 * Bundles UI state into one value: finder mode, search outcome, selection and link type, current
 * page, loading flag, search type.
 */
namespace IP_Wizard_III {
    public struct StatusManagerData {
        public FinderMode vm_tFinderMode;
        public bool vm_bSearchIpCamNotFound;
        public bool vm_bListViewItemSelected;
        public bool vm_bListViewSelectedWirelessEnable;
        public ListViewSelectedConnectStatus vm_tListViewSelectedConnectStatus;
        public Page vm_tPage;
        public bool vm_bLoading;
        public SearchType vm_tSearchType;
    }
}
