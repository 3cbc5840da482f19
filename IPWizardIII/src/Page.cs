/*
 * Every screen the wizard can show, from index through LAN and wireless steps to the batch steps
 * and done.
 */
namespace IP_Wizard_III {
    public enum Page {
        Index,
        LAN1,
        LAN2_User,
        WIRELESS1,
        WIRELESS2,
        WIRELESS3_Test,
        BATCH,
        BATCH_Firmware,
        BATCH_Backup,
        BATCH_Restore,
        BATCH_Factory,
        BATCH_Done
    }
}
