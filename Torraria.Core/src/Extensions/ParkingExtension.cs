/*
 * Formats parking receipts and related values for the parking screens and for shared receipt text.
 * Times are stored as UTC and converted to local time before they are formatted with the culture
 * held by AppResources. Amounts are in euros, while the transaction fee is kept in cents. Missing
 * values mostly fall back to the localized NA text. AsShareReceiptText builds on the address,
 * duration and cost helpers to produce one multi-line text.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Models.Parking;

namespace Torraria.Core.Extensions
{
    public static class ParkingExtension
    {
        public static string AsFormattedTimeSpan(this ParkingReceipt parkingPsRight)
        {
            string startTime = parkingPsRight.StartTime.UtcToLocalTime().ToString(AppResources.Culture.DateTimeFormat.ShortTimePattern);
            // With no end time, the range shows the local start time, a dash and the NA text.
            if (parkingPsRight?.EndTime == null)
            {
                return $"{startTime} - {AppResources.NA}";
            }
            else
            {
                string endTime = parkingPsRight.EndTime?.UtcToLocalTime().ToString(AppResources.Culture.DateTimeFormat.ShortTimePattern);
                return $"{startTime} - {endTime}";
            }
        }

        public static string AsFormattedDuration(this int duration)
        {
            // 3725 seconds gives 1 hour and 2 minutes, each followed by the lowercased first
            // letter of the localized word; whole days are dropped, so 90000 seconds shows 1 hour
            // and 0 minutes.
            TimeSpan t = TimeSpan.FromSeconds(duration);

            string hourAbbreviation = AppResources.Hour[0].ToString().ToLower();
            string minuteAbbreviation = AppResources.Minute[0].ToString().ToLower();

            return $"{t.Hours}{hourAbbreviation} {t.Minutes}{minuteAbbreviation}";
        }

        public static string AsLongFormattedDuration(this int durationInSeconds)
        {
            var t = TimeSpan.FromSeconds(durationInSeconds);
            var builder = new StringBuilder();
            string spaceChar = " ";

            // Days appear only when at least one full day has passed, but hours, minutes and
            // seconds always appear, so 3725 seconds gives 1, 2 and 5 with their short units, and
            // the text ends with a space.
            if (t.Days > 0)
            {
                builder.Append(t.ToString("d'" + AppResources.DayAsShort + "'") + spaceChar);
            }
            builder.Append(t.ToString("h'" + AppResources.HourAsShort + "'") + spaceChar);
            builder.Append(t.ToString("m'" + AppResources.MinuteAsShort + "'") + spaceChar);
            builder.Append(t.ToString("s'" + AppResources.SecondsAsShort + "'") + spaceChar);

            return builder.ToString();
        }

        public static string AsFormattedTime(this DateTime dateTime)
        {
            // Gives the time left until a moment that is treated as UTC; a past moment gives a
            // negative span, which the hh:mm:ss format prints without a sign, and days beyond 24
            // hours are dropped.
            double minutes = dateTime
                .Subtract(DateTime.UtcNow)
                .TotalMinutes;

            var timeSpan = TimeSpan.FromMinutes(minutes);

            return timeSpan.ToString(@"hh\:mm\:ss");
        }

        public static string AsFormattedAddressWithSellingPointId(this string address)
        {
            if (string.IsNullOrEmpty(address)) return AppResources.NA;

            // The escaped space is a plain space pattern, and only its first match is replaced, so
            // "12345 Main Street 4" becomes "12345 - Main Street 4".
            var regEx = new Regex(Regex.Escape(" "));
            return regEx.Replace(address, " - ", 1);
        }

        public static string AsFormattedAddress(this string address)
        {
            if (string.IsNullOrEmpty(address)) return AppResources.NA;

            // Drops everything up to and including the first space; with no space IndexOf gives
            // -1, so index 0 returns the whole address.
            int index = address.IndexOf(' ') + 1;

            return address.Substring(index);
        }

        public static string AsFormattedDateWithTime(this DateTime? dateTime)
        {
            if (!dateTime.HasValue) return AppResources.NA;

            return dateTime.Value.AsFormattedDateWithTime();
        }

        public static string AsFormattedDateWithTime(this DateTime dateTime)
        {
            DateTime localTime = dateTime.UtcToLocalTime();
            var dateString = localTime.ToString(AppResources.Culture.DateTimeFormat.LongDatePattern, AppResources.Culture);
            var timeString = localTime.ToString(AppResources.Culture.DateTimeFormat.LongTimePattern, AppResources.Culture);
            return dateString + Environment.NewLine + timeString;
        }

        /// <summary>
        /// The app culture sets the decimal separator, so 5.5 shows as €5.50 or €5,50.
        /// </summary>
        public static string AsFormattedCurrency(this decimal currencyValue)
        {
            // Always display 2 decimals (.00), rather than a variable (0, 1 or 2) amount of decimals.
            return string.Format(AppResources.Culture, "€{0:0.00}", currencyValue, CultureInfo.InvariantCulture);
        }

        public static string AsFormattedCurrency(this decimal? currencyValue)
        {
            if (!currencyValue.HasValue)
            {
                return AppResources.NA;
            }

            return currencyValue.Value.AsFormattedCurrency();
        }

        public static string AsFormattedTotalParkingCost(this ParkingReceipt parkingPsRight)
        {
            // With no fee the stored amount is formatted directly, and a null amount shows NA
            // through the nullable overload.
            if (parkingPsRight.FeeWithVatInCents == 0)
            {
                return parkingPsRight?.Amount.AsFormattedCurrency();
            }

            // The fee is in cents and a null amount counts as zero: a fee of 35 plus an amount of
            // 2.00 gives 2.35, shown as €2.35.
            decimal transactionFeeAmount = parkingPsRight.FeeWithVatInCents / 100m;
            decimal parkingCostAmount = parkingPsRight.Amount ?? 0m;
            decimal totalAmount = (transactionFeeAmount + parkingCostAmount);

            return totalAmount.AsFormattedCurrency();
        }

        public static string AsFormattedPriceRatePerHour(this decimal priceRateValue)
        {
            string formattedCurrency = priceRateValue.AsFormattedCurrency();
            return $"{formattedCurrency}/{AppResources.HourAsShort.ToLower()}";
        }

        public static bool IsValidPassword(this string password)
        {
            if (string.IsNullOrEmpty(password)) return false;

            // The pattern is unanchored, so it matches when any six consecutive characters exist;
            // any password of six or more characters passes this check.
            var hasMinimum8Chars = new Regex(".{6,70}");
            var hasNumber = new Regex(@"[0-9]+");
            var hasUpperChar = new Regex(@"[A-Z]+");
            var hasLowerChar = new Regex(@"[a-z]+");
            // The hyphen at the end of the class is literal; a password must contain at least one
            // character from each of the five classes.
            var hasSymbols = new Regex(@"[#?!@$%^&*-]");

            if (!hasMinimum8Chars.IsMatch(password)) return false;
            if (!hasLowerChar.IsMatch(password)) return false;
            if (!hasUpperChar.IsMatch(password)) return false;
            if (!hasNumber.IsMatch(password)) return false;
            if (!hasSymbols.IsMatch(password)) return false;

            return true;
        }

        public static string ToMapMarkerClusterTitle(this int clusterSize)
        {
            // Cluster labels stop at 99, so 150 markers show as "P x 99".
            if (clusterSize > 99)
            {
                return "P x 99";
            }

            return $"P x {clusterSize}";
        }

        public static string AsShareReceiptText(this ParkingReceipt parkingReceipt, string formattedLicensePlate = "")
        {
            var receiptText = new StringBuilder();

            receiptText.AppendLine(parkingReceipt.Location.AsFormattedAddress());
            receiptText.AppendLine($"{AppResources.ParkingMeterSellingPointId}: {parkingReceipt.SellingPointId}");

            string startTime = parkingReceipt.StartTime.UtcToLocalTime().ToString(AppResources.Culture.DateTimeFormat.FullDateTimePattern);
            receiptText.AppendLine(AppResources.StartTime + ": " + startTime);

            // A missing end time leaves the text after the label empty, unlike the time-span
            // helper, which shows NA.
            string endTime = parkingReceipt.EndTime?.UtcToLocalTime().ToString(AppResources.Culture.DateTimeFormat.FullDateTimePattern);
            receiptText.AppendLine(AppResources.EndTime + ": " + endTime);

            receiptText.AppendLine(AppResources.TotalTimeParked + ": " + parkingReceipt.Duration.AsLongFormattedDuration());

            string licensePlateNumber = parkingReceipt.LicensePlate;
            // A formatted plate passed in by the caller replaces the stored raw plate when it is
            // non-empty.
            if (!string.IsNullOrEmpty(formattedLicensePlate))
            {
                licensePlateNumber = formattedLicensePlate;
            }
            receiptText.AppendLine(AppResources.LicensePlateNumber + ": " + licensePlateNumber);

            receiptText.AppendLine($"{AppResources.ParkingCost}: {parkingReceipt.Amount?.AsFormattedCurrency()}");

            decimal feeInEuro = parkingReceipt.FeeWithVatInCents / 100m;
            string feeFormatted = AppResources.NA;
            // A zero fee shows NA rather than €0.00.
            if (feeInEuro > decimal.Zero)
            {
                feeFormatted = feeInEuro.AsFormattedCurrency();
            }
            receiptText.AppendLine($"{AppResources.ParkingTransactionFeeWithVat}: {feeFormatted}");

            // Append instead of AppendLine leaves no trailing newline at the end of the text.
            receiptText.Append($"{AppResources.TotalParkingCost}: {parkingReceipt.AsFormattedTotalParkingCost()}");

            return receiptText.ToString();
        }
    }
}
