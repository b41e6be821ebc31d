namespace ThreeHeadedDog.Properties
{
    // Strongly-typed access to the images in Resources.resx
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ThreeHeadedDog.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap download1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("download1"); }
        }

        internal static global::System.Drawing.Bitmap KerberosTicketRed
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("KerberosTicketRed"); }
        }

        internal static global::System.Drawing.Bitmap feedback2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("feedback2"); }
        }
    }
}
