/*
 * Configures an assembly-backed image provider for the executing assembly, reading from its root
 * folder and throwing when an image is missing.
 */
using System.Reflection;
using BRAMETRA.Images.Providers;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Images
{
    public class OfmlConsoleImageProvider : AssemblyStorageImageProvider
    {
        /// <summary>
        /// GetExecutingAssembly returns the assembly holding this class, so the name passed is this
        /// add-on's, not the caller's.
        /// </summary>
        public OfmlConsoleImageProvider() : base(Assembly.GetExecutingAssembly().GetName().Name)
        {
            ImageRootFolder = @"\";
            ImageNotFoundBehaviour = BRAMETRA.Images.ImageNotFoundBehaviour.ThrowError;
        }
    }
}
