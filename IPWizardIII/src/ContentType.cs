/*
 * Three kinds of content a value can hold: IP, number or text.
 */
namespace IP_Wizard_III {
    public enum ContentType {
        IP,
        Number,
        String
    }
}
