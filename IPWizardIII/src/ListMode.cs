/*
 * Two list modes, batch or search, visible only inside this assembly.
 */
namespace IP_Wizard_III {
    internal enum ListMode {
        BatchMode,
        SearchMode
    }
}
