/*
 * Loads the image file given to the constructor and returns a scaled copy whose longer side equals
 * the requested size.
 */
using System;
using System.Drawing;

namespace LorlaNor.utils
{
    /// <summary>
    /// 图片缩放
    /// </summary>
    class ImageClass
    {
        private string path;

        public ImageClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 按比例缩小，较长的一边为maxSize
        /// </summary>
        public Image GetMaxSizeReducedImage(int maxSize)
        {
            using (Image image = Image.FromFile(path))
            {
                // E.g. 4000x3000 with maxSize 150 gives 0.0375, so 150x112; Math.Max(1, ...) keeps
                // a very thin side from reaching 0 pixels, and a smaller image is enlarged.
                float proportion = (float)maxSize / Math.Max(image.Width, image.Height);
                int width = Math.Max(1, (int)(image.Width * proportion));
                int height = Math.Max(1, (int)(image.Height * proportion));
                return new Bitmap(image, width, height);
            }
        }
    }
}
