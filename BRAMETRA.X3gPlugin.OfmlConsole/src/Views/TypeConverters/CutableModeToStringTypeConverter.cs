/*
 * Converts values of the package's CutableMode enum into display strings when the target is
 * string. Each known member takes its text from the localization type aliased as CutableModes.
 * Every other conversion falls back to EnumConverter's default handling.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.TypeConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Ofml.Packages.brametra.found;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using CutableModes = BRAMETRA.X3gPlugin.OfmlConsole.Localization.Enums.CutableMode;

    #endregion

    public class CutableModeToStringTypeConverter : EnumConverter
    {
        #region Constructors -----------------------------------------------------

        /// <summary>
        /// EnumConverter needs the enum type to list and parse values, so the type is passed
        /// straight to the base.
        /// </summary>
        public CutableModeToStringTypeConverter(Type type)
            : base(type)
        {
        }

        #endregion

        #region Methods ----------------------------------------------------------

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Values of any other type, including null, skip the switch and reach the base
                // conversion below.
                if (value is CutableMode mode)
                {
                    switch (mode)
                    {
                        case CutableMode.NotDeletable:
                            return CutableModes.NotDeletable;
                        case CutableMode.DeletableThroughHigherLevelInstance:
                            return CutableModes.DeletableThroughHigherLevelInstance;
                        case CutableMode.DeletableAndCopyableToClipboard:
                            return CutableModes.DeletableAndCopyableToClipboard;
                        case CutableMode.DeletableButNotCopyableToClipboard:
                            return CutableModes.DeletableButNotCopyableToClipboard;
                        default:
                            // A member added to the enum without a matching localized entry shows
                            // its plain identifier name.
                            return mode.ToString();
                    }
                }
            }

            // Non-string destination types, such as an InstanceDescriptor for the designer, are
            // handled by EnumConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
