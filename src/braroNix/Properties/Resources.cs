using System.Drawing;

namespace braroNix.Properties
{
    /// <summary>
    /// The main window's menu images. The art is missing: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap openfolder => new Bitmap(16, 16);

        internal static Bitmap export => new Bitmap(16, 16);

        internal static Bitmap exit1 => new Bitmap(16, 16);

        internal static Bitmap shop => new Bitmap(16, 16);

        internal static Bitmap button_22 => new Bitmap(16, 16);
    }
}
