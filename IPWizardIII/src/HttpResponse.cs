/*
 * Pairs a status string with the body text of an HTTP reply.
 */
namespace IP_Wizard_III {
    public struct httpResponse {
        public string vm_sStatus;
        public string vm_sContent;
    }
}
