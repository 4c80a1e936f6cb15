/*
 * Strips OFML list decoration from a text result: a blank result or the literal NULL gives null,
 * and otherwise a leading "@(" and a trailing ")" are each removed on their own, so "@(Desk)"
 * becomes "Desk".
 */
using BRAMETRA.Ofml.Converters.Result.Internal;

namespace BRAMETRA.Ofml.Converters.Result
{
	public class ResultToArticleTextConverter : IResultConverter, IResultConverter<string>
	{
		#region IResultConverter

		public string ConvertResult(string result)
		{
			if (string.IsNullOrWhiteSpace(result) || result == "NULL")
			{
				return null;
			}

			if (result.StartsWith("@("))
			{
				result = result.Substring(2);
			}

			if (result.EndsWith(")"))
			{
				result = result.Substring(0, result.Length - 1);
			}

			return result;
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}

		#endregion
	}
}
