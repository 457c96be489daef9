using System.Drawing;
using System.IO;
using System.Reflection;

namespace Config_Utility.Properties
{
    /// <summary>
    /// Images shipped inside the executable (Properties/*.png, embedded under
    /// Config_Utility.Properties.&lt;name&gt;.png). Each read gives a fresh bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap BlueEye
        {
            get { return GetBitmap("BlueEye"); }
        }

        internal static Bitmap Eye
        {
            get { return GetBitmap("Eye"); }
        }

        private static Bitmap GetBitmap(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Config_Utility.Properties." + name + ".png"))
            {
                return new Bitmap(stream);
            }
        }
    }
}
