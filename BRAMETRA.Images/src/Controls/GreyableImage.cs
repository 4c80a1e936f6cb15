/*
 * Image control that swaps its Source between the picture and a greyscale copy whenever the
 * ConvertToGreyImage flag changes. The change callback does all the work, so Source must be set
 * before the flag flips. Turning the flag off expects Source to still be the converted bitmap that
 * the callback produced.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BRAMETRA.Images.Controls
{
    [Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
    public class GreyableImage : System.Windows.Controls.Image
    {
        public bool ConvertToGreyImage
        {
            get { return (bool)GetValue(ConvertToGreyImageProperty); }
            set { SetValue(ConvertToGreyImageProperty, value); }
        }
        public static readonly DependencyProperty ConvertToGreyImageProperty
             = DependencyProperty.Register("ConvertToGreyImage", typeof(bool),
                 typeof(GreyableImage), new FrameworkPropertyMetadata(false, ConvertToGreyImagePropertyChanged));
        private static void ConvertToGreyImagePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            GreyableImage image = obj as GreyableImage;
            if (image?.Source == null)
            {
                return;
            }
            bool.TryParse(e.NewValue.ToString(), out bool value);
            if (value)
            {
                // Reloads the picture from the Source's URI string, and this unconverted bitmap
                // serves as both the conversion input and the mask.
                BitmapImage bitmap = new BitmapImage(new Uri(image.Source.ToString()));
                image.Source = new FormatConvertedBitmap(bitmap, PixelFormats.Gray32Float, null, 0);
                // Gray32Float has no alpha channel, so using the colour bitmap as an opacity mask
                // keeps its transparent pixels hidden.
                image.OpacityMask = new ImageBrush(bitmap);
                return;
            }
            image.Source = ((FormatConvertedBitmap)image.Source).Source;
            image.OpacityMask = null;
        }
    }
}
