/*
 * Provider that ignores the requested name and always answers with the library's not-found
 * picture, or null when that picture cannot be loaded.
 */
namespace BRAMETRA.Images.Providers
{
    internal class DefaultImageProvider : ImageProviderBase
    {
        internal DefaultImageProvider()
        {
        }

        public System.Windows.Media.Imaging.BitmapSource GetImage()
        {
            return GetImageByFileName(string.Empty);
        }

        public override System.Windows.Media.Imaging.BitmapSource GetImageByFileName(string image)
        {
            return FallbackImage.GetImage();
        }
    }
}
