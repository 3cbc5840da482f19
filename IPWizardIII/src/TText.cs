/*
 * Everything needed to place one text label: text, font, position, sizing, direction and
 * alignment.
 */
namespace IP_Wizard_III {
    using System.Drawing;

    public struct TText {
        public string vm_sText;
        public Font vm_cFont;
        public Point vm_cLocaton;
        public bool vm_bIsAutoSize;
        public Size vm_cSize;
        public bool vm_sIsRightToLeft;
        public ContentAlignment vm_cContentAlignment;
    }
}
