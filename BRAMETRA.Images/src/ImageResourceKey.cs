/*
 * Value type that names one image by file name, size and type. Equality covers all three fields,
 * so it can serve as a dictionary or cache key.
 */
using BRAMETRA.Data.Extensions;
using System;

namespace BRAMETRA.Images
{
	public struct ImageResourceKey : IEquatable<ImageResourceKey>
	{
		/// <summary>
		/// Defaults to a 32x32 icon, the same defaults ImageProviderBase.GetImage(string) uses.
		/// </summary>
		public ImageResourceKey(string fileName) : this(fileName, ImageSize.Size32x32, ImageType.ico)
		{
		}
		public ImageResourceKey(string fileName, ImageSize size, ImageType type)
		{
			this.FileName = fileName;
			this.Size = size;
			this.Type = type;
		}

		public string FileName
		{
			get;
		}
		public ImageSize Size
		{
			get;
		}
		public ImageType Type
		{
			get;
		}

		public static bool Equals(ImageResourceKey image1, ImageResourceKey image2)
		{
			// string.Equals compares ordinally and case-sensitively and treats two null names as
			// equal, so default-constructed keys compare equal.
			if (string.Equals(image1.FileName, image2.FileName))
			{
				if (image1.Size.Equals(image2.Size))
				{
					return image1.Type.Equals(image2.Type);
				}
			}
			return false;
		}

		public bool Equals(ImageResourceKey other)
		{
			return Equals(this, other);
		}
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj is ImageResourceKey == false)
			{
				return false;
			}
			return this.Equals((ImageResourceKey)obj);
		}
		public override int GetHashCode()
		{
			// Feeds the hash the same three members that Equals compares.
			return this.GetHashCode(this.FileName, this.Size, this.Type);
		}
	}
}
