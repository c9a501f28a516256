using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace pelmefen.TorroLor
{
	namespace Common
	{
		public class AllaviaResource
		{
			/// <summary>
			/// Load bitmap from embedded resources
			/// </summary>
			/// <param name="assemblyType">Assembly where resource are located</param>
			/// <param name="imageName">Image name</param>
			public static ImageList LoadBitmapStrip(Type assemblyType, string imageName,
				Size imageSize, Point transparentPixel)
			{
				return LoadBitmapStrip(assemblyType, imageName, imageSize, true, transparentPixel);
			}

			/// <summary>
			/// Load bitmap subimages in image list
			/// </summary>
			/// <param name="assemblyType">Assembly where resource are located</param>
			/// <param name="makeTransparent">Make transparent</param>
			protected static ImageList LoadBitmapStrip(Type assemblyType, string imageName,
				Size imageSize, bool makeTransparent, Point transparentPixel)
			{
				// create image list
				ImageList ilist = new ImageList();

				// AddStrip cuts the bitmap into pieces of this size. A 26x13 strip with a 13x13
				// size gives two images.
				ilist.ImageSize = imageSize;

				// create bitmap bmp
				Assembly asmbl = Assembly.GetAssembly(assemblyType);

				// The name must be the full manifest resource name. If it is not found, the stream
				// is null and the Bitmap constructor throws.
				Stream strm = asmbl.GetManifestResourceStream(imageName);
				Bitmap bmp = new Bitmap(strm);

				if (makeTransparent == true)
				{
					// The colour of this pixel, here the top-left one, becomes transparent across
					// the whole strip.
					Color back = bmp.GetPixel(transparentPixel.X, transparentPixel.Y);

					bmp.MakeTransparent(back);
				}

				ilist.Images.AddStrip(bmp);

				return (ilist);
			}

			public static Bitmap LoadBitmap(Type assemblyType, string imageName)
			{
				Assembly asmbl = Assembly.GetAssembly(assemblyType);

				Stream strm = asmbl.GetManifestResourceStream(imageName);
				Bitmap bmp = new Bitmap(strm);

				return bmp;
			}
		}
	}
}
