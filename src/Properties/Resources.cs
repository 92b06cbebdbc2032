using System.Drawing;

namespace MGD3Config.Properties
{
    // The images embedded in the launcher
    internal class Resources
    {
        // Header art at the top of the window
        internal static Bitmap header
        {
            get
            {
                // Each read builds a new Bitmap from the embedded PNG, which the caller then owns.
                return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("MGD3Config.Properties.header.png"));
            }
        }
    }
}
