/*
 * Converts a WPF BitmapSource into a System.Drawing bitmap. It first re-encodes the pixels as
 * 32-bit BGRA and then copies the raw bytes straight into a locked GDI+ buffer of the same size.
 */
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media.Imaging;
using DrawingBitmap = System.Drawing.Bitmap;

namespace BRAMETRA.Data.Extensions
{
    public static class BitmapSourceExtensions
    {
        /// <summary>
        /// Returns a new System.Drawing.Bitmap owned by the caller, which should dispose it.
        /// </summary>
        public static DrawingBitmap ToDrawingBitmap( this BitmapSource bitmapSource)
        {
            var convertedBmp = new FormatConvertedBitmap();
            // FormatConvertedBitmap uses BeginInit/EndInit: Source and DestinationFormat must be
            // set between the two calls, and the conversion is set up at EndInit.
            convertedBmp.BeginInit();
            convertedBmp.Source = bitmapSource;
            // Bgra32 stores bytes in the order blue, green, red, alpha, the same memory layout as
            // GDI+ Format32bppArgb. That is why the bytes can be copied unchanged, with no
            // per-pixel swapping.
            convertedBmp.DestinationFormat = System.Windows.Media.PixelFormats.Bgra32;
            convertedBmp.EndInit();
                        
            // The target has the same pixel width and height as the converted source. Both formats
            // use 4 bytes per pixel, so a row is the same width in both.
            var drawingBmp = new DrawingBitmap( convertedBmp.PixelWidth, convertedBmp.PixelHeight, PixelFormat.Format32bppArgb );
            // The whole bitmap is locked write-only, because its pixels are only written, never
            // read.
            var data = drawingBmp.LockBits( new System.Drawing.Rectangle( System.Drawing.Point.Empty, drawingBmp.Size ), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb );
            // Int32Rect.Empty copies the entire source. The buffer size is Height times Stride,
            // and the GDI+ stride is used as the row pitch. For a 3-pixel-wide image each row
            // holds 12 bytes.
            convertedBmp.CopyPixels( Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride );
            // The unlock must follow the copy, so the bytes written into Scan0 are committed to
            // the bitmap before it is returned.
            drawingBmp.UnlockBits( data );

            return drawingBmp;
        }
    }
}
