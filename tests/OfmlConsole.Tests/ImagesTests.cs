/*
 * Checks ImageResourceKey value equality: a key made from a name alone equals one with size 32x32
 * and type ico and has the same hash code, while a different size or type makes the keys unequal.
 */
using BRAMETRA.Images;
using Xunit;

namespace OfmlConsole.Tests
{
    public class ImagesTests
    {
        [Fact]
        public void ImageResourceKeysDefaultToIconOf32AndCompareAllParts()
        {
            var key = new ImageResourceKey("console");
            Assert.Equal(new ImageResourceKey("console", ImageSize.Size32x32, ImageType.ico), key);
            Assert.Equal(key.GetHashCode(), new ImageResourceKey("console").GetHashCode());
            Assert.NotEqual(new ImageResourceKey("console", ImageSize.Size16x16, ImageType.ico), key);
            Assert.NotEqual(new ImageResourceKey("console", ImageSize.Size32x32, ImageType.png), key);
        }
    }
}
