/*
 * Wraps a WPF Color in a value type that accepts only colours whose packed UInt32 value is defined
 * in the KnownRalColor enumeration. The RGB, Color, name, setter and cast paths all end in
 * FromUInt32, which rejects other values with ArgumentOutOfRangeException and records the member
 * name alongside the colour. Comparison and hashing look only at the stored colour. The
 * CanConvertToRalColor overloads repeat the membership test without throwing.
 */
using System;
using System.Windows.Media;
using System.Xml.Serialization;
using BRAMETRA.Data.Extensions;

namespace BRAMETRA.Data.Media
{
    /// <summary>
    /// RAL International Standards Color
    /// </summary>
    public struct RalColor : IFormattable, IEquatable<RalColor>
    {
        /// <summary>
        /// Every instance made through the factories holds a colour found in KnownRalColor.
        /// default(RalColor) skips that check: it holds an all-zero colour and a null Name.
        /// </summary>
        private Color _Color;

        /// <summary>
        /// Compiles a media Color from the specified RGB values.
        /// </summary>
        /// <returns></returns>
        public static RalColor FromRgb(Byte r, Byte g, Byte b)
        {
            // The colour built here is opaque, because Color.FromRgb sets alpha to 255.
            return FromColor(Color.FromRgb(r, g, b));
        }

        /// <summary>
        ///     Converts a media Color to a RalColor object. If color is a known RAL color a 
        /// named color will be assigned.
        /// </summary>
        /// <returns>BRAMETRA.Data.Media.RalColor object</returns>
        public static RalColor FromColor(Color color)
        {
            // Packs the colour with ToUint so that FromUInt32 applies the one palette check and
            // naming step for every input type.
            return FromUInt32(color.ToUint());
        }

        /// <summary>
        ///     Returns RalColor object from UInt32 value.
        /// </summary>
        public static RalColor FromUInt32(UInt32 argb)
        {
            // Unpacked before validation only so that the exception text can show the R, G and B
            // bytes.
            var rgbColor = argb.ToMediaColor();

            if (!IsKnownColor(argb))
                throw new ArgumentOutOfRangeException("argb",
                    String.Format("No RAL color exists for this RGBColor. R: {0} \\ G: {1} \\ B: {2} :: 0x{3:X8}",
                        rgbColor.R, rgbColor.G, rgbColor.B, argb));

            // Only defined values reach this cast, so the name recorded is a member name, never a
            // number.
            var knownColor = (KnownRalColor)argb;

            return new RalColor() { _Color = rgbColor, Name = knownColor.ToString() };
        }

        /// <summary>
        ///     Converts an RAL color name to a RalColor object.
        /// </summary>
        /// <param name="colorName">RAL International standard color name</param>
        /// <returns>RalColor object</returns>
        public static RalColor FromName(String colorName)
        {
            // TryParse also accepts numeric strings. If such a number is not a defined RAL value,
            // the call below still throws from FromUInt32.
            if (!IsKnownName(colorName))
                throw new ArgumentOutOfRangeException("colorName", "Unknown RAL color name. Name: " + colorName);

            // Goes back through FromUInt32 instead of building the struct here, so the palette
            // check and name assignment stay in one place.
            return FromUInt32((UInt32)Enum.Parse(typeof(KnownRalColor), colorName));
        }

        /// <summary>
        ///     Media-type Color object
        /// </summary>
        public Color Color
        {
            set
            {
                // The value is checked before any field is written, so a rejected colour leaves
                // this instance as it was, and the name always matches the colour.
                var color = FromColor(value);
                _Color = color._Color;
                this.Name = color.Name;
            }

            get { return _Color; }
        }

        /// <summary>
        ///    Red component.
        /// </summary>
        public Byte R { get { return _Color.R; } }

        /// <summary>
        ///    Green component
        /// </summary>
        public Byte G { get { return _Color.G; } }

        /// <summary>
        ///    Blue component.
        /// </summary>
        public Byte B { get { return _Color.B; } }

        /// <summary>
        ///    Red component in the scRGB color space
        /// </summary>
        public Single ScR { get { return _Color.ScR; } }

        /// <summary>
        ///    Green component in the scRGB color space
        /// </summary>
        public Single ScG { get { return _Color.ScG; } }

        /// <summary>
        ///    Blue component in the scRGB color space
        /// </summary>
        public Single ScB { get { return _Color.ScB; } }

        /// <summary>
        ///    Name of the color, if known.
        /// </summary>
        [XmlIgnore]
        public String Name { get; private set; }

        /// <summary>
        ///    Returns the equality of two RalColor objects.
        /// </summary>
        public static Boolean Equals(RalColor color1, RalColor color2)
        {
            if ((object) color1 == null || (object) color2 == null)
                return Object.Equals(color1, color2);

            // Name is ignored; it always follows from the colour, so comparing colours is enough.
            return color1._Color.Equals(color2._Color);
        }

        public static bool CanConvertToRalColor(UInt32 argb)
        {
            // Returns true exactly when FromUInt32 would accept this value.
            return IsKnownColor(argb);
        }

        /// <summary>
        ///     Checks whether a color can be converted to a RalColor object.
        /// </summary>
        public static Boolean CanConvertToRalColor(Byte r, Byte g, Byte b)
        {
            // Tests the opaque colour, with alpha 255, made from the given bytes.
            return CanConvertToRalColor(Color.FromRgb(r, g, b));
        }

        /// <summary>
        ///     Checks whether a color can be converted to a RalColor object.
        /// </summary>
        public static Boolean CanConvertToRalColor(Color color)
        {
            return IsKnownColor(color.ToUint());
        }

        /// <summary>
        ///     Checks the is the color name is a known RAL color.
        /// </summary>
        public static Boolean CanConvertToRalColor(String colorName)
        {
            // Parsing success only: a numeric string can return true here and still make FromName
            // throw.
            return IsKnownName(colorName);
        }

        /// <summary>
        ///     Equals implementation.
        /// </summary>
        public Boolean Equals(RalColor other)
        {
            return Equals(this, other);
        }

        /// <summary>
        ///     Equals implementation.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
            // Objects of any other type, including an AciColor with the same components, compare
            // unequal.
            if (!(obj is RalColor)) return false;

            return this.Equals((RalColor)obj);
        }

        /// <summary>
        ///     Gets the hash code for the object
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same field as Equals, so equal colours give equal hash codes.
            return _Color.GetHashCode();
        }

        /// <summary>
        ///     Converts the color value to a solid brush
        /// </summary>
        public Brush ToBrush()
        {
            // A new SolidColorBrush is created on every call, holding the colour but not the name.
            return new SolidColorBrush(_Color);
        }

        /// <summary>
        ///     Returns the RGB color as a string.
        /// </summary>
        public override String ToString()
        {
            // Gives the WPF hex form #AARRGGBB, not the RAL name.
            return _Color.ToString();
        }

        /// <summary>
        ///     Returns the color as a string.
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public String ToString(IFormatProvider provider)
        {
            return _Color.ToString(provider);
        }

        /// <summary>
        ///     ToString overload
        /// </summary>
        public String ToString(string format, IFormatProvider formatProvider)
        {
            // Delegates to Color's IFormattable implementation with the caller's format and
            // provider unchanged.
            return ((IFormattable)_Color).ToString(format, formatProvider);
        }

        /// <summary>
        ///     Converts the object to it's media equivalent
        /// </summary>
        public static implicit operator Color(RalColor color)
        {
            // Never fails, since the stored colour is always a valid Color; the name is dropped.
            return color._Color;
        }

        /// <summary>
        ///     Converts from Media RGB Color object
        /// </summary>
        public static explicit operator RalColor(Color color)
        {
            // Kept explicit because colours without a RAL entry make it throw.
            return RalColor.FromColor(color);
        }

        /// <summary>
        ///     Comparison
        /// </summary>
        public static bool operator ==(RalColor color1, RalColor color2)
        {
            return Equals(color1, color2);
        }

        /// <summary>
        ///     Comparison
        /// </summary>
        public static bool operator !=(RalColor color1, RalColor color2)
        {
            return !Equals(color1, color2);
        }

        private static bool IsKnownColor(UInt32 argb)
        {
            // Looks up the full packed value among the values defined in KnownRalColor.
            return Enum.IsDefined(typeof(KnownRalColor), argb);
        }

        //Checks whether the string exists in the RAL enumeration
        private static bool IsKnownName(String name)
        {
            KnownRalColor knownColor;
            // Only the success flag is used; the parsed member is not needed here.
            return Enum.TryParse(name, out knownColor);
        }
 
    }
}
