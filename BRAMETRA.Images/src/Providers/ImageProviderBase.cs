/*
 * Base for image providers. The public GetImage overloads turn an id, size and type into a file
 * name, and subclasses map that name to a URI string. The shared helpers then build the bitmap and
 * apply ImageNotFoundBehaviour when loading fails.
 */
using System;
using System.Windows.Media.Imaging;

namespace BRAMETRA.Images.Providers
{
    public abstract class ImageProviderBase
    {
        /// <summary>
        /// Never initialised, so providers default to ReturnNull, the enum's first member.
        /// </summary>
        public ImageNotFoundBehaviour ImageNotFoundBehaviour { get; set; }

        public BitmapSource GetImage(string id)
        {
            return GetImage(id, ImageSize.Size32x32);
        }

        public BitmapSource GetImage(string id, ImageSize imageSize)
        {
            return GetImage(id, imageSize, ImageType.ico);
        }

        public BitmapSource GetImage(string id, ImageSize imageSize, ImageType imageType)
        {
            var sizeSuffix = GetImageSizeToFileSuffix(imageSize);
            var typeSuffix = GetExtension(imageType);
            // For id save, Size16x16 and png this gives save_16x16.png, while Any with none leaves
            // just save.
            string fileName = id + sizeSuffix + typeSuffix;

            return GetImageByFileName(fileName);
        }

        public BitmapSource GetImage(ImageResourceKey imageResourceKey)
        {
            return GetImage(imageResourceKey.FileName, imageResourceKey.Size, imageResourceKey.Type);
        }

        public abstract BitmapSource GetImageByFileName(string image);

        protected ImageProviderBase()
        {
        }

        protected BitmapSource GetImage(Uri location)
        {
            BitmapImage targetSource = null;
            try
            {
                targetSource = new BitmapImage(location);
            }
            catch
            {
                // Any exception from creating the bitmap lands here. The behaviour then chooses
                // between returning the fallback picture, rethrowing the original exception, or
                // returning null.
                switch (this.ImageNotFoundBehaviour)
                {
                    case ImageNotFoundBehaviour.ReturnFallbackImage:
                        return FallbackImage.GetImage();
                    case ImageNotFoundBehaviour.ThrowError:
                        throw;
                    case ImageNotFoundBehaviour.ReturnNull:
                    default:
                        return null;
                }
            }
            return targetSource;
        }

        protected BitmapSource GetImageByUriString(string uriString)
        {
            Uri uri = null;
            try
            {
                // A malformed string leaves uri null, which the BitmapImage constructor rejects,
                // so that failure is still handled by ImageNotFoundBehaviour.
                uri = new Uri(uriString);
            }
            catch
            {
                // ignored
            }
            return GetImage(uri);
        }

        private string GetImageSizeToFileSuffix(ImageSize imageSize)
        {
            switch (imageSize)
            {
                case ImageSize.Size16x16:
                    return "_16x16";
                case ImageSize.Size32x32:
                    return "_32x32";
                case ImageSize.Size64x64:
                    return "_64x64";
                case ImageSize.Size128x128:
                    return "_128x128";
                case ImageSize.Size256x256:
                    return "_256x256";
                // Any, and any size without its own case here, gets no suffix, leaving the file
                // name as id plus extension.
                case ImageSize.Any:
                default:
                    return string.Empty;
            }
        }

        private string GetExtension(ImageType type)
        {
            if (type == ImageType.none)
            {
                return string.Empty;
            }
            // Uses the enum member's name, so png gives .png.
            return "." + type.ToString();
        }
    }
}
