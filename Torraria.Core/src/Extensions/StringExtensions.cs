/*
 * Turns raw values into display text and checks user input. Most formatters take their wording and
 * number formats from AppResources and its culture, and return the NA text or an empty string when
 * a value is missing. The enum formatters throw NotSupportedException for values they do not list.
 * The email, zipcode and house number checks return false for null or empty text instead of
 * throwing, and they read their patterns from Config.
 */
using System;
using System.Text.RegularExpressions;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Domain.Models.CarReports;
using Torraria.Settings;

namespace Torraria.Core.Extensions
{
    public static class StringExtensions
    {
        public static string NAIfNull(this string value)
        {
            // Empty strings count as missing too, so "" also becomes NA.
            return string.IsNullOrEmpty(value) ? AppResources.NA : value;
        }

        public static string HiddenText(this string value, bool hideText)
        {
            // The mask is always eight bullets, whatever the length of the hidden text.
            return hideText ? "••••••••" : value;
        }

        public static string HiddenOrNAText(this bool hideText)
        {
            return hideText ? "••••••••" : AppResources.NA;
        }

        public static string AsString(this DateTime? dateTime)
        {
            if (!dateTime.HasValue) return string.Empty;

            return dateTime.Value.AsString();
        }

        public static string AsString(this DateTime dateTime)
        {
            try
            {
                // If the culture lookup or the formatting throws, the fallback below writes
                // day/month/year without zero padding.
                return dateTime.ToString(AppResources.Culture.DateTimeFormat.ShortDatePattern);
            }
            catch (Exception)
            {
            }

            try
            {
                return $"{dateTime.Day}/{dateTime.Month}/{dateTime.Year}";
            }
            catch (Exception)
            {
            }

            // This is reached only when both attempts throw.
            return string.Empty;
        }


        public static string AsCheckoutString(this string productCode)
        {
            switch(productCode)
            {
                case "environmental_sticker":
                    return AppResources.EnvironmentSticker;

                case "kilometer":
                    return AppResources.OdometerCheck;

                case "premium":
                    return AppResources.LicensePlateCheckComplete;

                case "total_cost_of_ownership":
                    return AppResources.TotalCostOfOwnership;

                case "torraria_plus_premium_discount":
                    return AppResources.TorrariaPlusPremiumDiscount;

                // Unknown codes show with underscores turned into spaces, so "extra_report"
                // becomes "extra report"; a null code throws here.
                default: return productCode.Replace('_', ' ');
            }
        }

        public static string AsPriceString(this double value)
        {
            // Interpolation uses the current thread culture instead of the app culture, and the
            // number of decimals is not fixed, so 2.5 may print as €2.5 or €2,5.
            return $"€{value}";
        }

        public static string AsPriceString(this int value)
        {
            return $"€{value}";
        }

        /// <summary>
        /// Whole euros unless rounded is false, which shows the cents; a missing value gives an
        /// empty string.
        /// </summary>
        public static string ToDisplayInEuros(this double value, bool rounded = true)
        {
            return string.Format(AppResources.Culture, rounded ? AppResources.EuroRoundedPattern : AppResources.EuroPattern, value);
        }

        public static string ToDisplayInEuros(this int value, bool rounded = true) => ((double)value).ToDisplayInEuros(rounded);

        public static string ToDisplayInEuros(this int? value, bool rounded = true) => value.HasValue ? value.Value.ToDisplayInEuros(rounded) : string.Empty;

        public static string ToDisplayInKilometers(this int value)
        {
            return string.Format(AppResources.Culture, AppResources.KilometersPattern, value);
        }

        public static string ToDisplayInKilometers(this int? value) => value.HasValue ? value.Value.ToDisplayInKilometers() : string.Empty;

        /// <summary>
        /// Power in kilowatts with the metric horsepower beside it (1 kW is 1.36 hp), e.g. 100 gives
        /// "100 kW (136 hp)".
        /// </summary>
        public static string ToDisplayInKwAndHp(this int? kilowatts)
        {
            return kilowatts.HasValue ? $"{kilowatts.Value} kW ({Math.Round(kilowatts.Value * 1.36)} hp)" : string.Empty;
        }

        public static string AsString(this PaymentMechanism paymentMechanism)
        {
            switch (paymentMechanism)
            {
                case PaymentMechanism.AppStore:
                    return "App Store";
                case PaymentMechanism.IDeal:
                    return "iDeal";
                case PaymentMechanism.PayPal:
                    return "PayPal";
                case PaymentMechanism.PlayStore:
                    return "Google Play";
                case PaymentMechanism.Merchant:
                    return "Mollie";
                default:
                    throw new NotSupportedException($"PaymentMechanism '{nameof(AsString)}' Does not support type: {paymentMechanism}");
            }
        }

        public static string AsContinueWithString(this PaymentMechanism paymentMechanism)
        {
            // Joins the localized prefix and the mechanism name with a space; mechanisms that
            // AsString does not list throw.
            return $"{AppResources.ContinueWith} {paymentMechanism.AsString()}";
        }

        public static string ReportTypeName(this string reportType)
        {
            // Compares the value with the two report types in Config; any other value, including
            // null, gives an empty name.
            if (reportType == Config.GroupedReportType)
                return AppResources.GroupedReport;

            if (reportType == Config.FlatReportType)
                return AppResources.FlatReport;

            return string.Empty;
        }


        public static bool IsValidEmailAddress(this string email)
        {
            if (string.IsNullOrEmpty(email)) return false;
            var regex = new Regex(Config.EmailRegexPattern);
            return regex.IsMatch(email);
        }

        public static string AsZipcode(this string zipcode)
        {
            if (string.IsNullOrEmpty(zipcode)) return string.Empty;

            // Trims the text, makes it uppercase and removes every inner space, so " 1234 ab "
            // becomes "1234AB".
            return zipcode.Trim().ToUpper().Replace(" ", "");
        }

        public static bool IsValidNetherlandsZipcode(this string zipcode)
        {
            if (string.IsNullOrEmpty(zipcode)) return false;
            var regex = new Regex(Config.ZipcodeNLRegexPattern);
            // The normalized zipcode is lowercased before matching, so the Config pattern sees
            // "1234ab" rather than "1234AB".
            return regex.IsMatch(zipcode.AsZipcode().ToLower());
        }

        public static bool IsValidHouseNumber(this string houseNumber)
        {
            // Any text that int.TryParse accepts counts, including "-3" or " 12 "; "12a" and null
            // fail.
            return int.TryParse(houseNumber, out _);
        }

        public static TorrariaIcon ToProductIcon(this string productCode)
        {
            // The checks run in order, so a code that fits several categories gets the first
            // matching icon, and a code that fits none gets the Food icon.
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
                return TorrariaIcon.LicensePlateSearch;

            if (ProductCodes.IsKilometerCheckProduct(productCode))
                return TorrariaIcon.Kilometer;

            if (ProductCodes.IsTorrariaTierProduct(productCode))
                return TorrariaIcon.Torraria;

            return TorrariaIcon.Food;
        }

        public static string MetricUnitTranslation(this KilometerCheck kilometerCheck)
        {
            // Only a unit that matches KilometerCheckRequest.MetricUnitKilometer after lowercasing
            // shows KM; any other unit, including null, shows the localized miles text.
            return kilometerCheck.MetricUnit?.ToLower() == KilometerCheckRequest.MetricUnitKilometer ? "KM" : AppResources.Miles;
        }

        public static string AsString(this PaymentStatus paymentStatus)
        {
            switch (paymentStatus)
            {
                case PaymentStatus.Active:
                    return AppResources.Active;
                case PaymentStatus.Cancelled:
                    return AppResources.Canceled;
                case PaymentStatus.Expired:
                    return AppResources.Expired;
                case PaymentStatus.Failed:
                    return AppResources.Failed;
                case PaymentStatus.Open:
                    return AppResources.Open;
                case PaymentStatus.Paid:
                    return AppResources.Paid;
                case PaymentStatus.Pending:
                    return AppResources.Pending;
                case PaymentStatus.Suspended:
                    return AppResources.Suspended;
                case PaymentStatus.Canceled:
                    return AppResources.Canceled;
                default:
                    // Cancelled and Canceled show the same text; unlisted statuses throw.
                    throw new NotSupportedException($"{nameof(PaymentStatus)}.{nameof(AsString)} does not support type '{paymentStatus}'");
            }
        }

        public static string AsUserLastName(this string fullName)
        {
            if (string.IsNullOrEmpty(fullName)) return string.Empty;

            // Splits on single spaces, so "first middle last" gives three parts, and the last
            // part, "last", is returned; a trailing space makes the last part empty.
            var names = fullName.Split(' ');

            if (names?.IsNullOrEmpty() ?? true) return string.Empty;

            return names[names.Length - 1];
        }

        public static string AsUserFirstName(this string fullName)
        {
            if (string.IsNullOrEmpty(fullName)) return string.Empty;

            var names = fullName.Split(' ');

            if (names?.IsNullOrEmpty() ?? true) return string.Empty;

            // Removes every occurrence of the last word and keeps the space before it, so "first
            // middle last" gives "first middle " with a trailing space.
            return fullName.Replace(names[names.Length - 1], string.Empty);
        }

        public static bool IsWebUrl(this string value)
        {
            var b = new Regex("http");
            // Matches "http" anywhere in the text, so "https" links pass, and so does any text
            // containing those letters; null input throws.
            return b.IsMatch(value);
        }

        public static bool IsDigitsOnly(this string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            foreach (char c in value)
            {
                // Only the ASCII digits 0 to 9 count; signs, separators and other Unicode digits
                // fail.
                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }
    }
}
