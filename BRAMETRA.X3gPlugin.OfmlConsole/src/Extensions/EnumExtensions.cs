/*
 * Reads the DataAnnotations Display attribute from an enum value's field and exposes its localized
 * name or description. GetDisplayName falls back to the value's own text when no name is
 * available.
 */
using BRAMETRA.Data.Extensions;
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDisplayName<TEnum>(this TEnum enumValue)
            where TEnum : Enum
        {
            var attribute = enumValue.GetDisplayAttribute<TEnum>();
            return attribute?.GetName() ?? enumValue.ToString();
        }

        public static string GetDisplayDiscription<TEnum>(this TEnum enumValue)
            where TEnum : Enum
        {
            var attribute = enumValue.GetDisplayAttribute<TEnum>();
            // Unlike GetDisplayName there is no fallback: the result is null when there is no
            // attribute or no description.
            return attribute?.GetDescription();
        }

        public static DisplayAttribute GetDisplayAttribute<TEnum>(this TEnum enumValue)
            where TEnum : Enum
        {
            // GetMember looks up a field by name. A combined flags value such as "A, B", or an
            // undefined number such as "5", matches no field, so null is returned.
            var memberInfos = enumValue.GetType().GetMember(enumValue.ToString());
            if (memberInfos.IsNullOrEmpty())
                return null;

            return memberInfos[0].GetCustomAttribute<DisplayAttribute>(false);
        }
    }
}
