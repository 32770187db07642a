using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Telveria.Common.UI
{
	/// <summary>
	/// This project has been written to manipulate images using c#.
	/// </summary>
	public static class BitmapExtentions
	{
		public static Image MakeGrayScale (byte[] data)
		{
			MemoryStream ms = new MemoryStream(data);
			Image org = Image.FromStream(ms);

			Bitmap bmp = new Bitmap(org);
			Image ret = MakeGrayScale(bmp);
			bmp.Dispose();
			org.Dispose();

			return ret;
		}

		/// <summary>
		/// The simplest way to convert an image to grayscale is by setting the red, green, and blue color values equal to the overall luminosity of the color. 
		/// The following example sets the red, green, and blue color by setting these properties to the Y value. Additionally, the Alpha color should be set 
		/// to 1, so that full opacity is maintained. However, since setting the color values using the image matrix is so computationally expensive, the 
		/// better approach is to set the color values using a Color Matrix with an Image Attribute, and pass this image attribute to the DrawImage method.
		///  The following example has been written in C# to gray scale using the image attribute.
		/// </summary>
		/// <param name="original">the original image</param>
		/// <returns>a new gray scale bitmap</returns>
		public static Bitmap MakeGrayScale (Bitmap original)
		{
			Bitmap newBitmap = new Bitmap(original.Width, original.Height);

			Graphics g = Graphics.FromImage(newBitmap);

			//create the grayscale ColorMatrix
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
				new float[][]
					{
						new float[] {.3f, .3f, .3f, 0, 0},
						new float[] {.59f, .59f, .59f, 0, 0},
						new float[] {.11f, .11f, .11f, 0, 0},
						new float[] {0, 0, 0, 1, 0},
						new float[] {0, 0, 0, 0, 1}
					});

			//create some image attributes
			ImageAttributes attributes = new ImageAttributes();

			//set the color matrix attribute
			attributes.SetColorMatrix(colorMatrix);

			//draw the original image on the new image
			//using the gray scale color matrix
			g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
				0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

			g.Dispose();

			return newBitmap;
		}

		public static Bitmap MakeRedShiftScale (Image original)
		{
			Bitmap newBitmap = new Bitmap(original.Width, original.Height);

			Graphics g = Graphics.FromImage(newBitmap);

			//create the red shift ColorMatrix
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
				new float[][]
					{
						new float[] {1, 0, 0, 0, 0},
						new float[] {0, .6f, 0, 0, 0},
						new float[] {0, 0, .6f, 0, 0},
						new float[] {0, 0, 0, 1, 0},
						new float[] {0, 0, 0, 0, 1}
					});

			//create some image attributes
			ImageAttributes attributes = new ImageAttributes();

			//set the color matrix attribute
			attributes.SetColorMatrix(colorMatrix);

			//draw the original image on the new image
			//using the red shift color matrix
			try
			{
				g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
					0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
			}
			catch
			{
				// This happens sometimes when using in emf's that were created in earlier version of paint.
				// the solution is to convert meta file to a bit map first.
				Bitmap bmp = new Bitmap(original.Width, original.Height);
				Graphics gBmp = Graphics.FromImage(bmp);
				gBmp.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
					0, 0, original.Width, original.Height, GraphicsUnit.Pixel);
				g.DrawImage(bmp, new Rectangle(0, 0, original.Width, original.Height),
					0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
				gBmp.Dispose();
				bmp.Dispose();
			}

			g.Dispose();

			return newBitmap;
		}

		/// <summary>
		/// Return byte array of a .net image of the spec'd format.
		/// </summary>
		/// <param name="img">the image to save</param>
		/// <param name="format">the format to save the image in</param>
		/// <returns>the saved image data</returns>
		public static byte[] GetImageData (this Image img, ImageFormat format)
		{
			using (MemoryStream outputStream = new MemoryStream())
			{
				img.Save(outputStream, format);

				byte[] data = new byte[outputStream.Length];

				outputStream.Position = 0;

				outputStream.Read(data, 0, (int)outputStream.Length);

				return data;
			}
		}

		public static Image MakeThumbnail (byte[] orgImage, int thumbSize)
		{
			using (MemoryStream ms = new MemoryStream(orgImage))
			{
				Bitmap imgInput = new Bitmap(ms);

				Image ret = MakeThumbnail(imgInput, thumbSize, thumbSize, true);
				imgInput.Dispose();

				return ret;
			}
		}

		/// <summary>
		/// Make a thumbnail.
		/// </summary>
		/// <param name="orgImage">the original</param>
		/// <param name="thumbSize">The size in both directions of the thumbnail</param>
		/// <returns>a new .NET image</returns>
		public static Image MakeThumbnail (Image orgImage, int thumbSize)
		{
			return MakeThumbnail(orgImage, thumbSize, thumbSize, true);
		}

		public static Image MakeThumbnail (this byte[] orgImage,
		                                   int width,
		                                   int height)
		{
			using (MemoryStream ms = new MemoryStream(orgImage))
			{
				Bitmap imgInput = new Bitmap(ms);

				Image ret = MakeThumbnail(imgInput, width, height, true);
				imgInput.Dispose();

				return ret;
			}
		}

		/// <summary>
		/// Make a thumbnail.
		/// </summary>
		/// <param name="orgImage">the original image</param>
		/// <param name="width">the width of the returned image.</param>
		/// <param name="height">the height of the returned image</param>
		/// <returns>a new .NET image.</returns>
		public static Image MakeThumbnail (Image orgImage,
		                                   int width,
		                                   int height)
		{
			return MakeThumbnail(orgImage, width, height, true);
		}

		/// <summary>
		/// Make a thumbnail with optional aspect ratio adjustment. If aspect ratio adjustment is
		/// selected, the height and width parameters are used as maximum height or width of result.
		/// </summary>
		/// <param name="orgImage">the original</param>
		/// <param name="width">the width</param>
		/// <param name="height">the height</param>
		/// <param name="keepAspectRatio">true to maintain aspect ratio</param>
		/// <returns>A new .NET image.</returns>
		public static Image MakeThumbnail (Image orgImage,
		                                   int width,
		                                   int height,
		                                   bool keepAspectRatio)
		{
			if (keepAspectRatio)
			{
				if ((long)orgImage.Height * width > (long)orgImage.Width * height)
				{
					width = orgImage.Width * height / orgImage.Height;
				}
				else
				{
					height = orgImage.Height * width / orgImage.Width;
				}
			}

			return orgImage.GetThumbnailImage(width, height, ThumbnailCallback, IntPtr.Zero);
		}

		/// <summary>
		/// fake callback in order to call the thumbnail functions.
		/// </summary>
		/// <returns>always true</returns>
		private static bool ThumbnailCallback()
		{
			return true;
		}
	}
}
