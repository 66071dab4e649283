/*
 * Number helpers for display: turning zero into null, adding localized ordinal suffixes, and
 * reading leading digits.
 */
using System;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;

namespace Torraria.Core.Extensions
{
    public static class NumericExtensions
    {
        public static int? NullIfZero(this double value)
        {
            int convertedValue = (int)value;
            // The cast truncates toward zero, so 0.7 and -0.4 both become 0 and give null.
            if (convertedValue == 0) return null;

            return convertedValue;
        }

        public static string ToPosition(this int value)
        {
            string indicator = AppResources.FourthOrdinalIndication;

            // 11, 12 and 13 keep the default fourth suffix; other numbers ending in 1, 2 or 3 get
            // their own suffix, so 21 gets the first one.
            if (value < 11 || value > 13)
            {
                switch (value % 10)
                {
                    case 1:
                        indicator = AppResources.FirstOrdinalIndication;
                        break;
                    case 2:
                        indicator = AppResources.SecondOrdinalIndication;
                        break;
                    case 3:
                        indicator = AppResources.ThirdOrdinalIndication;
                        break;
                }
            }

            return $"{value}{indicator}";
        }

        public static int TakeNDigits(this int number, int n)
        {
            number = Math.Abs(number);

            if (number == 0) return number;

            int numOfDigits = number.NumberOfDigits();

            if (numOfDigits >= n)
                return (int)Math.Truncate(number / (Math.Pow(10, numOfDigits - n)));

            return number;
        }

        public static int NumberOfDigits(this int number)
        {
            // Log10 of 0 is negative infinity, so callers must exclude zero first, as TakeNDigits
            // does.
            return (int)Math.Floor(Math.Log10(number) + 1);
        }
    }
}
