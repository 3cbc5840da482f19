/*
 * Holds the list of per-device connection records that one batch operation works through.
 */
namespace IP_Wizard_III {
    using System.Collections.Generic;

    public struct BatchApply {
        public List<BatchConnectData> vm_tListBatchConnectData;
    }
}
