using System.Drawing;
using System.Resources;

namespace Torvanix.App.Properties
{
    /// <summary>
    /// 图片资源
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Torvanix.App.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap OpenDialog_Ent => (Bitmap)ResourceManager.GetObject("OpenDialog_Ent");

        internal static Bitmap OpenDialog_Nor => (Bitmap)ResourceManager.GetObject("OpenDialog_Nor");

        internal static Bitmap OpenDialog_Dwn => (Bitmap)ResourceManager.GetObject("OpenDialog_Dwn");

        internal static Bitmap load_ok => (Bitmap)ResourceManager.GetObject("load_ok");
    }
}
