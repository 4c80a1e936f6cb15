/*
 * Wraps a WPF Color in a value type that can only be built from a colour whose packed UInt32 value
 * is a defined member of the KnownAciColor enumeration. Every way of creating one (RGB bytes, a
 * Color, a name, the Color setter and the explicit cast) ends in FromUInt32. FromUInt32 checks
 * that the value is a member, throws ArgumentOutOfRangeException if it is not, and otherwise
 * stores the colour together with the member's name. Equality and hashing use only the stored
 * colour. The CanConvertToAciColor overloads run the same membership test, so callers can check
 * before converting.
 */
using System;
using System.Windows.Media;
using System.Xml.Serialization;
using BRAMETRA.Data.Extensions;

namespace BRAMETRA.Data.Media
{
    /// <summary>
    /// AutoCAD Color Index structure
    /// </summary>
    public struct AciColor : IFormattable, IEquatable<AciColor>
    {
        /// <summary>
        /// Holds the checked colour, so an instance made by a factory always has a value defined in
        /// KnownAciColor. A default(AciColor) bypasses the factories: its colour has all components
        /// zero and its Name is null.
        /// </summary>
        private Color _Color;

        /// <summary>
        /// Converts color values to an AciColor object using the specified values between 0-255
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static AciColor FromRgb(Byte r, Byte g, Byte b)
        {
            // Color.FromRgb sets alpha to 255, so the lookup is done for the opaque colour with
            // these components.
            return FromColor(Color.FromRgb(r, g, b));
        }

        /// <summary>
        /// Converts a media Color to an AciColor object. If color is a known ACI color a 
        /// named color will be assigned.
        /// </summary>
        /// <returns>BRAMETRA.Data.Media.AciColor object</returns>
        public static AciColor FromColor(Color color)
        {
            // The colour is packed with the ToUint extension and checked in FromUInt32, so this
            // path throws for exactly the colours FromUInt32 rejects.
            return FromUInt32(color.ToUint());
        }

        /// <summary>
        /// Returns AciColor object from UInt32 value.
        /// </summary>
        public static AciColor FromUInt32(UInt32 argb)
        {
            // The value is unpacked before the check so that the error message below can report
            // its R, G and B components.
            Color rgbColor = argb.ToMediaColor();

            if (!IsKnownColor(argb))
                throw new ArgumentOutOfRangeException("argb",
                    String.Format("No ACI color exists for this RGBColor. R: {0} \\ G: {1} \\ B: {2} :: 0x{3:X8}",
                        rgbColor.R, rgbColor.G, rgbColor.B, argb));

            // This cast is reached only for defined values, so ToString on it gives the member
            // name rather than a bare number.
            KnownAciColor knownColor = (KnownAciColor)argb;

            return new AciColor() { _Color = rgbColor, Name = knownColor.ToString() };
        }

        /// <summary>
        /// Converts an AutoCAD color name to an AciColor object.
        /// </summary>
        /// <param name="colorName">AutoCAD color name</param>
        /// <returns>AciColor object</returns>
        public static AciColor FromName(String colorName)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric strings. A number that
            // is not a defined value passes this test, but FromUInt32 then rejects it.
            if (!IsKnownName(colorName))
                throw new ArgumentOutOfRangeException("colorName", "Unknown ACI color name. Name: " + colorName);

            // The parsed member is turned back into its packed value and sent through FromUInt32,
            // so the same check runs. For example, a numeric string that names a defined value
            // ends up with the member's name in Name.
            return FromUInt32((UInt32)Enum.Parse(typeof(KnownAciColor), colorName));
        }

        /// <summary>
        /// Media-type Color object
        /// </summary>
        public Color Color
        {
            set
            {
                // The new colour is checked into a temporary first. If FromColor throws, neither
                // field of this instance has changed, and on success _Color and Name are updated
                // together so they stay matched.
                AciColor color = FromColor(value);
                _Color = color._Color;
                this.Name = color.Name;
            }

            get { return _Color; }
        }

        /// <summary>
        /// Red component.
        /// </summary>
        public Byte R { get { return _Color.R; } }

        /// <summary>
        /// Green component
        /// </summary>
        public Byte G { get { return _Color.G; } }

        /// <summary>
        /// Blue component.
        /// </summary>
        public Byte B { get { return _Color.B; } }

        /// <summary>
        /// Red component in the scRGB color space
        /// </summary>
        public Single ScR { get { return _Color.ScR; } }

        /// <summary>
        /// Green component in the scRGB color space
        /// </summary>
        public Single ScG { get { return _Color.ScG; } }

        /// <summary>
        /// Blue component in the scRGB color space
        /// </summary>
        public Single ScB { get { return _Color.ScB; } }

        /// <summary>
        /// Name of the color, if known.
        /// </summary>
        [XmlIgnore]
        public String Name { get; private set; }

        /// <summary>
        /// Returns the equality of two AciColor objects.
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        /// <returns></returns>
        public static Boolean Equals(AciColor color1, AciColor color2)
        {
            if ((object) color1 == null || (object) color2 == null)
                return Object.Equals(color1, color2);

            // Only the stored colour is compared. Name is derived from it, so two instances built
            // from the same value are equal whichever factory created them.
            return color1._Color.Equals(color2._Color);
        }

        /// <summary>
        /// Check whether the specified ARGB Value is a known ACI color
        /// </summary>
        /// <param name="argb"></param>
        /// <returns></returns>
        public static bool CanConvertToAciColor(UInt32 argb)
        {
            // Runs the same test FromUInt32 applies, without throwing, so a true result means
            // FromUInt32 will succeed for this value.
            return IsKnownColor(argb);
        }
        
        /// <summary>
        /// Checks whether a color can be converted to an AciColor object.
        /// </summary>
        public static Boolean CanConvertToAciColor(Byte r, Byte g, Byte b)
        {
            // As in FromRgb, the colour tested is the opaque one with alpha 255.
            return CanConvertToAciColor(Color.FromRgb(r, g, b));
        }

        /// <summary>
        /// Checks whether a color can be converted to an AciColor object.
        /// </summary>
        public static Boolean CanConvertToAciColor(Color color)
        {
            return IsKnownColor(color.ToUint());
        }

        /// <summary>
        /// Checks the is the color name is a known AutoCAD color.
        /// </summary>
        /// <param name="colorName"></param>
        /// <returns></returns>
        public static Boolean CanConvertToAciColor(String colorName)
        {
            // A true result does not promise that FromName succeeds: a numeric string parses even
            // when its number is not a defined colour.
            return IsKnownName(colorName);
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public Boolean Equals(AciColor other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
            // The type test comes first, so a boxed RalColor with the same components is never
            // equal to an AciColor.
            if (!(obj is AciColor)) return false;

            return this.Equals((AciColor)obj);
        }

        /// <summary>
        /// Gets the hash code for the object
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the same field that Equals compares, so equal instances always hash alike.
            return _Color.GetHashCode();
        }

        /// <summary>
        /// Converts the color value to a solid brush
        /// </summary>
        /// <returns></returns>
        public Brush ToBrush()
        {
            // Each call makes a new brush. The name is not carried over, only the colour.
            return new SolidColorBrush(_Color);
        }

        /// <summary>
        /// Returns the RGB color as a string.
        /// </summary>
        public override String ToString()
        {
            // WPF formats the colour as #AARRGGBB hex text. The ACI name is not part of the
            // result; read Name for it.
            return _Color.ToString();
        }

        /// <summary>
        /// Returns the color as a string.
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public String ToString(IFormatProvider provider)
        {
            return _Color.ToString(provider);
        }

        /// <summary>
        /// ToString overload
        /// </summary>
        /// <param name="format"></param>
        /// <param name="formatProvider"></param>
        /// <returns></returns>
        public String ToString(string format, IFormatProvider formatProvider)
        {
            // Passes the format and provider to Color's IFormattable implementation, which
            // String.Format uses when an AciColor appears in a format item.
            return ((IFormattable)_Color).ToString(format, formatProvider);
        }

        /// <summary>
        /// Converts the object to it's media equivalent
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static implicit operator System.Windows.Media.Color(AciColor color)
        {
            // Implicit because every AciColor holds a usable Color and the conversion cannot fail.
            // Only the name is lost.
            return color._Color;
        }

        /// <summary>
        /// Converts from Media RGB Color object
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static explicit operator AciColor(Color color)
        {
            // Explicit because it can throw ArgumentOutOfRangeException for colours outside the
            // palette.
            return AciColor.FromColor(color);
        }

        /// <summary>
        /// Comparison
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        /// <returns></returns>
        public static bool operator ==(AciColor color1, AciColor color2)
        {
            return Equals(color1, color2);
        }

        /// <summary>
        /// Comparison
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        /// <returns></returns>
        public static bool operator !=(AciColor color1, AciColor color2)
        {
            return !Equals(color1, color2);
        }

        private static bool IsKnownColor(UInt32 argb)
        {
            // Membership is decided by the whole packed value, as produced by ToUint, against the
            // enumeration's defined values.
            return Enum.IsDefined(typeof(KnownAciColor), argb);
        }

        //Checks whether the string exists in the ACI enumeration
        private static bool IsKnownName(String name)
        {
            KnownAciColor knownColor;
            // The parsed value is thrown away; only whether the string parses is returned.
            return Enum.TryParse(name, out knownColor);
        }

    }
}
