/*
 * String helpers for formatting licence plates for display and for joining or splitting lists with
 * comma or pipe separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torraria.Services.Services;

namespace Torraria.Services.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Created on the first call to ToDisplayLicensePlateNumber and reused by later calls,
        /// instead of being resolved from the container.
        /// </summary>
        private static LicensePlateService licensePlateService;

        public static string ToDisplayLicensePlateNumber(this string value)
        {
            if (licensePlateService == null)
            {
                licensePlateService = new LicensePlateService();
            }

            return licensePlateService.FormatLicensePlate(value);
        }

        public static string AsCommaSeparatedString(this IEnumerable<string> values)
        {
            // Null or empty input gives an empty string rather than throwing; for example
            // ["a","b"] gives "a,b".
            return values != null && values.Any()
                ? string.Join(",", values)
                : string.Empty;
        }

        /// <summary>
        /// Same as AsCommaSeparatedString, joined with "|".
        /// </summary>
        public static string AsPipeSeparatedString(this IEnumerable<string> values)
        {
            return values != null && values.Any()
                ? string.Join("|", values)
                : string.Empty;
        }

        public static IEnumerable<string> AsCommaSeparatedList(this string value)
        {
            // Null input gives an empty list, but an empty string gives a list holding one empty
            // item, because Split always returns at least one element.
            return value?.Split(',').ToList()
                   ?? new List<string>();
        }
    }
}
