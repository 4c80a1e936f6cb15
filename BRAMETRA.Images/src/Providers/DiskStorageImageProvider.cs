/*
 * Provider that reads image files from disk. It resolves its root folder against this assembly's
 * location and turns the combined path into a file URI.
 */
using System.IO;
using System.Reflection;
using System.Text;

namespace BRAMETRA.Images.Providers
{
    public class DiskStorageImageProvider : ImageProviderBase
    {
        public string ImageRootFolder { get; } = string.Empty;

        public DiskStorageImageProvider() : this(string.Empty)
		{
		}

		public DiskStorageImageProvider(string imageRootFolder)
        {
            this.ImageRootFolder = imageRootFolder;
        }

        public override System.Windows.Media.Imaging.BitmapSource GetImageByFileName(string file)
        {
            string folder = GetImageFolder();
            string filePath = Path.Combine(folder, file);

            string path = GetUriPath(filePath);
            return GetImageByUriString(path);
        }

        /// <summary>
        /// An empty root folder means the directory holding this library's assembly file. An
        /// absolute folder is used as is, and a relative one is appended to that directory.
        /// </summary>
        private string GetImageFolder()
        {
            if (string.IsNullOrWhiteSpace(this.ImageRootFolder))
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            else if (Path.IsPathRooted(this.ImageRootFolder))
            {
                return this.ImageRootFolder;
            }
            else
            {
                return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), this.ImageRootFolder);
            }
        }

        private string GetUriPath(string filePath)
        {
            filePath = filePath.Replace('\\', '/').TrimStart('/').TrimEnd('/');

            var stringBuilder = new StringBuilder();
            stringBuilder.Append(@"file:///");
            stringBuilder.Append(filePath);

            return stringBuilder.ToString();
        }
    }
}
