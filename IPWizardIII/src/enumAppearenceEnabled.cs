namespace IP_Wizard_III {
    /// <summary>
    /// Index of each Image.I0.AppearanceN.Enabled value; appearance N sits at index N.
    /// </summary>
    public enum enumAppearenceEnabled {
        EnabledNo1 = 1,
        EnabledNo2,
        EnabledNo3,
        EnabledNo4,
        EnabledNo5,
        EnabledNo6,
        EnabledNo7,
        EnabledNo8,
        EnabledNo9
    }
}
