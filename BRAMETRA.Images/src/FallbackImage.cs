/*
 * Loads the library's own embedded not-found picture through a pack URI built from this assembly's
 * name, and returns null if creating the bitmap throws.
 */
using System;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace BRAMETRA.Images
{
    internal static class FallbackImage
    {
        private const string FallbackImagePath = "/Resources/Images/imagenotfound.jpg";

        internal static BitmapSource GetImage()
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            var fallbackImageUri = new Uri("pack://application:,,,/" + assemblyName + ";component" + FallbackImagePath);
            BitmapImage fallbackImage = null;
            try
            {
                fallbackImage = new BitmapImage(fallbackImageUri);
            }
            catch
            {
                // ignored
            }
            return fallbackImage;
        }
    }
}
