/*
 * Static System.Drawing helpers that decode image bytes, redraw images in gray or in a red-only
 * tint, encode images back to bytes and scale images to thumbnails. The byte-array overloads
 * decode through a MemoryStream and pass the Image to the matching Image overload. The thumbnail
 * overloads narrow step by step to the five-argument version, which does all of the sizing. Each
 * drawing method returns a new Bitmap, which the caller then owns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Telveria.Common.UI {
    public class BitmapExtentions {

        public static System.Drawing.Image MakeGrayScale(byte[] data)
        {
            // The decoded image is copied into a new Bitmap so the conversion below always
            // receives a Bitmap, whatever Image type the decoder produced.
            System.Drawing.Image image = System.Drawing.Bitmap.FromStream(new System.IO.MemoryStream(data));
            return MakeGrayScale(new System.Drawing.Bitmap(image));
        }
        /// <summary>
        /// Draws the original once onto a same-sized canvas through a ColorMatrix whose first three
        /// columns are equal. Each output pixel therefore gets R = G = B = 0.3·R + 0.59·G + 0.11·B
        /// of the source and keeps its alpha, so (200, 100, 50) becomes about (124, 124, 124).
        /// </summary>
        public static Bitmap MakeGrayScale(Bitmap original) {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap)) {
                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(
                    new float[][]
                    {
                       new float[] {.3f, .3f, .3f, 0, 0},
                       new float[] {.59f, .59f, .59f, 0, 0},
                       new float[] {.11f, .11f, .11f, 0, 0},
                       new float[] {0, 0, 0, 1, 0},    
                       new float[] {0, 0, 0, 0, 1}    
                    });

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes()) {
                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix
                    g.DrawImage(original, new System.Drawing.Rectangle(0, 0, original.Width, original.Height),
                       0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Builds a red-only copy pixel by pixel, writing the same 30/59/11 weighted sum into red
        /// and zero into green and blue, so (200, 100, 50) gives red 124. The input must be a
        /// Bitmap because of the cast. The result is 16bpp RGB555, so red keeps 5 bits and alpha is
        /// dropped.
        /// </summary>
        public static Bitmap MakeRedShiftScale(Image original)
        {
            Bitmap clone = new Bitmap(original.Width, original.Height, PixelFormat.Format16bppRgb555);
            for (var x = 0; x < original.Width; x++) {
                for (var y = 0; y < original.Height; y++) {
                    var pixel = ((Bitmap)original).GetPixel(x, y);
                    int rgb = (int)(pixel.R * 0.3 + pixel.G * 0.59 + pixel.B * 0.11);
                    Color c = Color.FromArgb(rgb, 0, 0);
                    clone.SetPixel(x, y, c);
                }
            }
            return clone;
        }

        /// <summary>
        /// Encodes the image into memory in the requested format and returns a copy of the encoded
        /// bytes; the stream is disposed after ToArray.
        /// </summary>
        public static byte[] GetImageData(Image img, ImageFormat format) {
            using (MemoryStream ms = new MemoryStream()) {
                img.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Square thumbnail: thumbSize is used as both the width limit and the height limit.
        /// </summary>
        public static System.Drawing.Image MakeThumbnail(byte[] orgImage, int thumbSize)
        {
            // The MemoryStream is left open because GDI+ needs the source stream for as long as an
            // Image decoded from it is in use.
            Image image = Image.FromStream(new MemoryStream(orgImage));
            return MakeThumbnail(image, thumbSize);
        }

        public static System.Drawing.Image MakeThumbnail(Image orgImage, int thumbSize)
        {
            return MakeThumbnail(orgImage, thumbSize, thumbSize);
        }

        public static System.Drawing.Image MakeThumbnail(byte[] orgImage, int width, int height)
        {
            Image image = Image.FromStream(new MemoryStream(orgImage));
            return MakeThumbnail(image, width, height);
        }

        /// <summary>
        /// Defaults to keeping the aspect ratio.
        /// </summary>
        public static System.Drawing.Image MakeThumbnail(Image orgImage, int width, int height)
        {
            return MakeThumbnail(orgImage, width, height, true);
        }

        /// <summary>
        /// Each scale factor is target divided by original when the target is smaller, and 1
        /// otherwise. With keepAspectRatio the smaller factor wins: 800x600 into 200x200 gives 0.25
        /// and 0.333, so the canvas is 200x150, and 600x800 gives 150x200. Without it, only the
        /// width factor is used and the height follows it. The whole original is then drawn
        /// stretched onto the canvas.
        /// </summary>
        public static System.Drawing.Image MakeThumbnail(Image orgImage, int width, int height, bool keepAspectRatio)
        {
            int orgWidth = orgImage.Width;
            int orgHeight = orgImage.Height;
            float aspectRatio = (float)orgWidth / (float)orgHeight;

            // Indexed formats are replaced with 32bpp ARGB because Graphics.FromImage cannot draw
            // into a bitmap with an indexed pixel format.
            PixelFormat pixelFormat = orgImage.PixelFormat;
            if (pixelFormat == PixelFormat.Format1bppIndexed || pixelFormat == PixelFormat.Format4bppIndexed
                || pixelFormat == PixelFormat.Format8bppIndexed || pixelFormat == PixelFormat.Indexed)
                pixelFormat = PixelFormat.Format32bppArgb;

            float scaleFactor;
            int canvasWidth, canvasHeight;

            if (keepAspectRatio) {
                float scaleFactorW = width < orgWidth ? (float)width / (float)orgWidth : 1.0f;
                float scaleFactorH = height < orgHeight ? (float)height / (float)orgHeight : 1.0f;
                if (scaleFactorW > scaleFactorH) {
                    scaleFactor = (float)scaleFactorH;
                    canvasWidth = (int)((float)orgWidth * scaleFactor);
                    canvasHeight = height;
                }
                else {
                    scaleFactor = (float)scaleFactorW;
                    canvasWidth = width;
                    canvasHeight = (int)((float)orgHeight * scaleFactor);
                }
            }
            else {
                scaleFactor = width < orgWidth ? (float)width / (float)orgWidth : 1.0f;
                canvasWidth = width;
                canvasHeight = (int)((float)orgHeight * scaleFactor);
            }

            Bitmap thumbnail = new Bitmap(canvasWidth, canvasHeight, pixelFormat);
            using (Graphics g = Graphics.FromImage(thumbnail)) {
                // These quality settings affect only this Graphics, so they are set before the
                // single DrawImage that scales the original into the full canvas.
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawImage(orgImage, 0, 0, canvasWidth, canvasHeight);
            }

            return thumbnail;
        }

    }
}
