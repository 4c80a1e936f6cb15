/*
 * Contract for turning text keys into localized values for the current culture or a given one, as
 * objects, typed values or strings. It also lists the cultures it supports.
 */
using System.Collections.Generic;
using System.Globalization;

namespace BRAMETRA.Wpf.Localization
{
	public interface ILocalizationProvider
	{
		IEnumerable<CultureInfo> GetAvailableLanguages();

		bool IsLocalizable(string key);

		bool IsLocalizable(string key, CultureInfo culture);

		object Localize(string key);

		object Localize(string key, CultureInfo culture);

		T Localize<T>(string key);

		T Localize<T>(string key, CultureInfo culture);

		string LocalizeString(string key);

		string LocalizeString(string key, CultureInfo culture);
	}

	/// <summary>
	/// Choices for what to return when a key has no entry.
	/// </summary>
	public enum StringResourceNotFoundBehaviour
	{
		ReturnDefault,
		ReturnFormatedKey,
		ReturnKey
	}
}
