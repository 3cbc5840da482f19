/*
 * The five device fields a search can match against.
 */
namespace IP_Wizard_III {
    internal enum FindCondition {
        DeviceTitle,
        IpAddress,
        Port,
        Mac,
        SoftwareVersion
    }
}
