/*
 * Two ways to fill the list: all entries or only entries already found.
 */
namespace IP_Wizard_III {
    public enum FinderMode {
        ListAll,
        ListHasBeenFound
    }
}
