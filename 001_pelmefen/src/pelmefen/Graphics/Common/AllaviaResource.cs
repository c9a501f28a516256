using System;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace pelmefen.Graphics.Common
{
    /// <summary>
    /// Helpers that read images embedded as manifest resources in the assembly that defines a given
    /// type.
    /// </summary>
    public class AllaviaResource
    {
        #region Bitmap Loading

        /// <summary>
        /// Always samples the colour at transparentPixel and makes it transparent.
        /// </summary>
        public static ImageList LoadBitmapStrip(Type assemblyType, string imageName, Size imageSize, Point transparentPixel)
        {
            return LoadBitmapStrip(assemblyType, imageName, imageSize, true, transparentPixel);
        }

        /// <summary>
        /// Loads a bitmap from a bitmap strip and splits it into several images.
        /// </summary>
        /// <param name="assemblyType">A type defined in the assembly. The assembly where the resource is embedded.</param>
        /// <param name="imageName">The path and filename of the bitmap. Ej: Resources.milkshape.png</param>
        /// <param name="imageSize">The size of the individual bitmaps in the bitmap strip.</param>
        /// <param name="makeTransparent">Specify true if the color of the pixel at transparentPixel should be used as the transparency color for the ImageList.</param>
        /// <returns>A ImageList with the individually split images.</returns>
        protected static ImageList LoadBitmapStrip(Type assemblyType, string imageName, Size imageSize, bool makeTransparent, Point transparentPixel)
        {
            ImageList il = new ImageList();
            // Must be set before AddStrip, which splits by this size. The strip's height must
            // equal it, and its width must be a multiple of it. For example, 16x16 over a 64-pixel
            // strip gives four images.
            il.ImageSize = imageSize;

            Assembly thisExe = Assembly.GetAssembly(assemblyType);
            // A null stream, from an unknown or wrongly cased name, makes the Bitmap constructor
            // throw.
            Stream file = thisExe.GetManifestResourceStream(imageName);
            Bitmap original = new Bitmap(file);
            if (makeTransparent)
            {
                // The point must lie inside the bitmap. Every pixel of that exact colour becomes
                // transparent.
                Color color = original.GetPixel(transparentPixel.X, transparentPixel.Y);
                original.MakeTransparent(color);
            }
            il.Images.AddStrip(original);

            return il;
        }

        /// <summary>
        /// Loads a bitmap image from the specified Assembly's embedded resources.
        /// </summary>
        /// <param name="assemblyType">A type defined in the assembly. The assembly where the resource is embedded.</param>
        /// <param name="imageName">The path and filename of the bitmap. Ej: Resources.milkshape.png</param>
        /// <returns>A Bitmap.</returns>
        public static Bitmap LoadBitmap(Type assemblyType, string imageName)
        {
            Assembly thisExe = Assembly.GetAssembly(assemblyType);
            Stream file = thisExe.GetManifestResourceStream(imageName);
            Bitmap original = new Bitmap(file);
            return original;
        }

        #endregion
    }
}
