using TALDAVEL.Framework.Utils.Helper;
using System.Drawing;
using System.IO;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// Loads small images from disk for use as icons.
    /// </summary>
    public class ResourceUtil
    {
        public static Bitmap TryGetBitmap(string imageName, string bundleLocation)
        {
            // Joins with a backslash without checking for one, so a bundle location that ends in \
            // produces a doubled separator.
            string fileFullName = string.Format("{0}\\{1}", bundleLocation, imageName);
            return TryGetBitmap(fileFullName);
        }

        /// <summary>
        /// 根据资源位置获取Image资源
        /// </summary>
        /// <param name="fileFullName">图片路径</param>
        /// <returns>返回Image,出错返回Null</returns>
        public static Bitmap TryGetBitmap(string fileFullName)
        {
            // A missing file returns null. A file that exists but is not an image still throws.
            if (!File.Exists(fileFullName)) return null;
            Bitmap bitmap;

            // The source image and its file stream are disposed so the file is not left locked.
            // The 20x20 copy is a separate bitmap that does not depend on them.
            using (FileStream stream = File.OpenRead(fileFullName))
            using (Image imge = Image.FromStream(stream))
            {
                bitmap = new Bitmap(imge, new Size(20, 20));
            }
            return bitmap;
        }
    }
}
