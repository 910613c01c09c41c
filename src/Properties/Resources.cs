using System.Drawing;

namespace DALMETRA.Properties
{
    /// <summary>
    /// The images of the settings screen, embedded from Resources/ (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _112 => Load("112.png");

        internal static Bitmap _113 => Load("113.png");

        static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("DALMETRA.Resources." + name));
        }
    }
}
