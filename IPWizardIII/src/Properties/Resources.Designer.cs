namespace IP_Wizard_III.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("IP_Wizard_III.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap FindButton
        {
            get { return (Bitmap)ResourceManager.GetObject("FindButton"); }
        }

        internal static Bitmap SEARCH_EN1
        {
            get { return (Bitmap)ResourceManager.GetObject("SEARCH_EN1"); }
        }

        internal static Bitmap VIEW_EN1
        {
            get { return (Bitmap)ResourceManager.GetObject("VIEW_EN1"); }
        }

        internal static Bitmap LAN_EN1
        {
            get { return (Bitmap)ResourceManager.GetObject("LAN_EN1"); }
        }

        internal static Bitmap WIRELESS_EN1
        {
            get { return (Bitmap)ResourceManager.GetObject("WIRELESS_EN1"); }
        }

        internal static Bitmap EXIT_EN1
        {
            get { return (Bitmap)ResourceManager.GetObject("EXIT_EN1"); }
        }
    }
}
