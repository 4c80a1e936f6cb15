/*
 * Enumerations for the requested image format, the pixel size, and what providers do when loading
 * fails.
 */
using BRAMETRA.Data.Extensions;
namespace BRAMETRA.Images
{
	public enum ImageType
	{
		none,
		ico,
		png,
		bmp
	}

	public enum ImageSize
	{
		Any,
		Size16x16,
		Size32x32,
		Size48x48,
		Size64x64,
		Size128x128,
		Size256x256
	}
	public enum ImageNotFoundBehaviour { ReturnNull, ReturnFallbackImage, ThrowError }
}
