/*
 * Reads the value of the OfmlValueAttribute placed on an enum member, or gives null when the
 * member has none.
 */
using BRAMETRA.Data.Extensions;
using System;
using System.Reflection;

namespace BRAMETRA.Ofml.Extensions
{
	public static class EnumExtensions
	{
		public static object GetOfmlValue(this Enum value)
		{
			OfmlValueAttribute attribute = GetOfmlValueAttribute(value.GetType(), value);

			return attribute?.Value;
		}

		public static object GetOfmlValue<T>(this T value) where T : Enum
		{
			OfmlValueAttribute attribute = GetOfmlValueAttribute(typeof(T), value);

			return attribute?.Value;
		}

		private static OfmlValueAttribute GetOfmlValueAttribute(Type typeOfEnum, object enumValue)
		{
			// For a combined flags value or an undefined number, ToString gives text such as "A,
			// B" or "5" that names no member, so the result is null.
			MemberInfo[] memberInfo = typeOfEnum.GetMember(enumValue.ToString());

			if (memberInfo.IsNullOrEmpty())
			{
				return null;
			}

			object[] attributes = memberInfo[0]
				.GetCustomAttributes(typeof(OfmlValueAttribute), false);

			if (attributes.IsNullOrEmpty())
			{
				return null;
			}

			return attributes[0] as OfmlValueAttribute;
		}
	}
}
