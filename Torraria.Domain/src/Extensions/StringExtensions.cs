/*
 * String helpers: license plates compared without hyphens and case, long text cut to a length, and
 * words given a capital first letter.
 */
using System.Linq;

namespace Torraria.Domain.Extensions
{
	public static class StringExtensions
	{
		private static string RemoveHyphens(this string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				return value.Replace("-", string.Empty);
			}

			return string.Empty;
		}

		public static bool IsValidLicensePlateChar(this char value)
		{
			return char.IsNumber(value) || char.IsLetter(value);
		}

		public static string AsDefaultLicensePlateNumber(this string value)
		{
			// Null or empty input gives empty; "AB-12-cd" gives "ab12cd".
			return value.RemoveHyphens().ToLower();
		}

		public static string TruncateLongString(this string str, int maxLength)
		{
			// Null is returned as is; "abcdef" with maxLength 3 gives "abc".
			if (string.IsNullOrEmpty(str) || str.Length <= maxLength)
			{
				return str;
			}

			return str.Substring(0, maxLength);
		}

		public static bool LicensePlatesEqual(this string lp1, string lp2)
		{
			// Either side null or empty is never equal, even both empty.
			if (string.IsNullOrEmpty(lp1) || string.IsNullOrEmpty(lp2))
			{
				return false;
			}
			return lp1.AsDefaultLicensePlateNumber().Equals(lp2.AsDefaultLicensePlateNumber());

		}

		public static string FirstCharToUpper(this string input)
		{
			if (string.IsNullOrEmpty(input))
			{
				return string.Empty;
			}
			input = input.ToLower();
			return input.First().ToString().ToUpper() + input.Substring(1);
		}
	}
}
