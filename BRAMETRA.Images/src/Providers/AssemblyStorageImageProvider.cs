/*
 * Provider that loads images embedded as resources in a named assembly. It builds a pack URI from
 * the assembly name, the root folder and the file name.
 */
using System.Reflection;
using System.Text;

namespace BRAMETRA.Images.Providers
{
    public class AssemblyStorageImageProvider : ImageProviderBase
    {
        public string ImageAssemblySimpleName { get; set; }
        public string ImageRootFolder { get; set; } = string.Empty;

        public AssemblyStorageImageProvider(string imageAssemblySimpleName)
        {
            this.ImageAssemblySimpleName = imageAssemblySimpleName;
        }

        public override System.Windows.Media.Imaging.BitmapSource GetImageByFileName(string image)
        {
            string path = GetUriPath(image);
            return GetImageByUriString(path);
        }

        private string GetUriPath(string image)
        {
            // Without a name, the executing assembly is used, which is the assembly containing
            // this code, not the caller's.
            var assemblyName = string.IsNullOrWhiteSpace(ImageAssemblySimpleName) ? Assembly.GetExecutingAssembly().GetName().Name : ImageAssemblySimpleName;
            var imageRootFolder = ImageRootFolder.Replace('\\', '/').TrimStart('/').TrimEnd('/');
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("pack://application:,,,/" + assemblyName + ";component");
            stringBuilder.Append("/" + imageRootFolder);
            stringBuilder.Append("/" + image);

            return stringBuilder.ToString();
        }
    }
}
