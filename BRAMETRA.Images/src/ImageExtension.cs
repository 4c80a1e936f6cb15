/*
 * XAML markup extension that turns an image name, size and type into a BitmapSource by asking an
 * image provider. Providers live in a static registry keyed by name and shared by every instance,
 * alongside a replaceable default. Each use picks its provider in this order: the explicit
 * ImageProviderName, then the ImageProvider attached value inherited down the element tree, then
 * the default. A provider must be registered before the markup that names it is evaluated, because
 * the lookup happens when the value is provided.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using BRAMETRA.Images.Providers;
using BRAMETRA.Wpf.MarkupExtensions;

namespace BRAMETRA.Images
{
    [ContentProperty("Image")]

    public class ImageExtension : MarkupExtensionBase
    {
        [ConstructorArgument("Image")]
        public string Image { get; set; } = string.Empty;
        [ConstructorArgument("Size")]
        public ImageSize Size { get; set; } = ImageSize.Size32x32;
        [ConstructorArgument("Type")]
        public ImageType Type { get; set; } = ImageType.ico;
        [ConstructorArgument("ImageProviderName")]
        public string ImageProviderName { get; set; } = string.Empty;

        public ImageExtension() : this(string.Empty)
        {
        }

        public ImageExtension(string image)
        {
            this.Image = image;
        }

        /// <summary>
        /// Inherits makes a value set on a container visible to every descendant, so setting it
        /// once on a window chooses the provider for all images inside it.
        /// </summary>
        public static readonly DependencyProperty ImageProviderProperty =
            DependencyProperty.RegisterAttached("ImageProvider", typeof(string), typeof(ImageExtension), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
        
        /// <summary>
        /// Used when neither an explicit name nor an inherited attached value resolves to a
        /// registered provider.
        /// </summary>
        private static ImageProviderBase _DefaultImageProvider = new DefaultImageProvider();
        /// <summary>
        /// Keys use the dictionary's default string comparer, so names are case-sensitive.
        /// </summary>
        private static Dictionary<string, ImageProviderBase> _ImageProviders = new Dictionary<string, ImageProviderBase>();

        public static string GetImageProvider(DependencyObject obj)
        {
            return (string)obj.GetValue(ImageProviderProperty);
        }

        public static void SetImageProvider(DependencyObject obj, string value)
        {
            obj.SetValue(ImageProviderProperty, value);
        }

        public static void SetDefaultImageProvider(ImageProviderBase imageProvider)
        {
            // Passing null restores a fresh DefaultImageProvider rather than leaving no default.
            _DefaultImageProvider = imageProvider ?? new DefaultImageProvider();
        }

        public static ImageProviderBase GetDefaultImageProvider()
        {
            return _DefaultImageProvider;
        }

        public static ImageProviderBase GetRegisteredImageProvider(string imageProviderName)
        {
            // Throws KeyNotFoundException for an unknown name, so call IsImageProviderRegistered
            // first when the name may be absent.
            return _ImageProviders[imageProviderName];
        }

        public static bool IsImageProviderRegistered(string imageProviderName)
        {
            return _ImageProviders.ContainsKey(imageProviderName);
        }

        public static void RegisterImageProvider(string imageProviderName, ImageProviderBase imageProvider)
        {
            if (string.IsNullOrWhiteSpace(imageProviderName))
            {
                throw new ArgumentOutOfRangeException(nameof(imageProviderName), "The name of the image provider can not be null or empty.");
            }
            if (imageProvider == null)
            {
                throw new ArgumentNullException(nameof(imageProvider), "Image provider can not be null.");
            }
            // Add throws ArgumentException if the name is already registered, so remove the
            // existing provider first to replace it.
            _ImageProviders.Add(imageProviderName, imageProvider);
        }

        public static bool RemoveRegisteredImageProvider(string imageProviderName)
        {
            return _ImageProviders.Remove(imageProviderName);
        }

        protected override object ProvideValueCore()
        {
            
            // Returning the extension itself lets it be provided again when the template is
            // applied. Otherwise the bitmap is resolved immediately.
            if (IsInTemplate(TargetProvider))
            {
                return this;
            }
            if (IsInBinding(TargetProvider))
            {
                return GetBitmapSource();
            }
            return GetBitmapSource();
        }

        private BindingBase CreateBinding()
        {
            return new Binding()
            {
                Mode = BindingMode.OneTime,
                Source = GetBitmapSource()
            };
        }

        private BitmapSource GetBitmapSource()
        {
            return GetImageProvider().GetImage(this.Image, this.Size, this.Type);
        }

        private ImageProviderBase GetImageProvider()
        {
            if (!string.IsNullOrWhiteSpace(ImageProviderName))
            {
                // An explicit name is not checked, so a name that was never registered throws here
                // instead of falling back.
                return GetRegisteredImageProvider(ImageProviderName);
            }
            var targetObject = TargetProvider.TargetObject;
            string imageProviderForVisual;
            if (targetObject is DependencyObject)
            {
                // Reads the attached, possibly inherited ImageProvider value from the element the
                // markup is applied to.
                imageProviderForVisual = GetImageProvider((DependencyObject)targetObject);
            }
            else
            {
                imageProviderForVisual = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(imageProviderForVisual))
            {
                // An inherited name that is not registered is silently ignored, and the default
                // provider is used.
                if (IsImageProviderRegistered(imageProviderForVisual))
                {
                    return GetRegisteredImageProvider(imageProviderForVisual);
                }
            }
            return GetDefaultImageProvider();
        }
    }
}
