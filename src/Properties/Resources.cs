/*
 * Loads the PNG icons that MsgBoxIcon names from the assembly's embedded resources, building a new
 * Bitmap on every property read.
 */
using System.Drawing;

namespace TALDAVEL.Framework.Utils.Properties
{
    /// <summary>
    /// 嵌入的图片资源（Resources 文件夹中的 PNG）
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Error => GetBitmap("Error");

        internal static Bitmap Information => GetBitmap("Information");

        internal static Bitmap Warning => GetBitmap("Warning");

        internal static Bitmap Question => GetBitmap("Question");

        private static Bitmap GetBitmap(string name)
        {
            // For example, Error resolves to TALDAVEL.Framework.Utils.Resources.Error.png.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("TALDAVEL.Framework.Utils.Resources." + name + ".png"));
        }
    }
}
