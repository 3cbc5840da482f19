namespace IP_Wizard_III {
    /// <summary>
    /// Index of each Image.I0.AppearanceN.Name value; appearance N sits at index N.
    /// </summary>
    public enum enumAppearenceName {
        NameNo1 = 1,
        NameNo2,
        NameNo3,
        NameNo4,
        NameNo5,
        NameNo6,
        NameNo7,
        NameNo8,
        NameNo9
    }
}
