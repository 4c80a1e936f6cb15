using System;
using System.Windows.Media;

namespace BRAMETRA.Data.Extensions
{
    /// <summary>
    /// Packs a media <see cref="Color"/> into an ARGB <see cref="UInt32"/> (0xAARRGGBB) and back.
    /// </summary>
    public static class ColorExtensions
    {
        public static UInt32 ToUint( this Color color )
        {
            return ( (UInt32)color.A << 24 ) | ( (UInt32)color.R << 16 ) | ( (UInt32)color.G << 8 ) | color.B;
        }

        public static Color ToMediaColor( this UInt32 argb )
        {
            return Color.FromArgb( (Byte)( argb >> 24 ), (Byte)( argb >> 16 ), (Byte)( argb >> 8 ), (Byte)argb );
        }
    }
}
