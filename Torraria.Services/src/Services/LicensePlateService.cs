/*
 * Validates, formats and extracts Dutch licence plates using a fixed list of plate formats. Each
 * format is compiled twice: anchored, to check that a whole string is a plate, and unanchored, to
 * find a plate inside longer text. IsValidLicensePlate builds on IsPossibleValidLicensePlate,
 * adding length and exact-format checks. ExtractLicensePlate accepts a found substring only when
 * IsValidLicensePlate reports it valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Torraria.Domain.Extensions;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class LicensePlateService : ILicensePlateService
    {
        /// <summary>
        /// Each pattern needs dashes between the groups and uppercase letters, because the regexes
        /// are built without a case-insensitive option.
        /// </summary>
        private static readonly List<string> LicensePlatePatterns = new List<string>
        {
            //https://nl.wikipedia.org/wiki/Nederlands_kenteken#Huidig
            "^[A-Z]{2}-[0-9]{2}-[0-9]{2}$",     //XX-99-99
            "^[0-9]{2}-[0-9]{2}-[A-Z]{2}$",     //99-99-XX
            "^[0-9]{2}-[A-Z]{2}-[0-9]{2}$",     //99-XX-99
            "^[A-Z]{2}-[0-9]{2}-[A-Z]{2}$",     //XX-99-XX
            "^[A-Z]{2}-[A-Z]{2}-[0-9]{2}$",     //XX-XX-99
            "^[0-9]{2}-[A-Z]{2}-[A-Z]{2}$",     //99-XX-XX

            "^[0-9]{2}-[A-Z]{3}-[0-9]{1}$",     //99-XXX-9
            "^[0-9]{1}-[A-Z]{3}-[0-9]{2}$",     //9-XXX-99
            "^[A-Z]{2}-[0-9]{3}-[A-Z]{1}$",     //XX-999-X
            "^[A-Z]{1}-[0-9]{3}-[A-Z]{2}$",     //X-999-XX

            "^[A-Z]{3}-[0-9]{2}-[A-Z]{1}$",     //XXX-99-X
            "^[A-Z]{1}-[0-9]{2}-[A-Z]{3}$",     //X-99-XXX

            "^[0-9]{1}-[A-Z]{2}-[0-9]{3}$",     //9-XX-999
            "^[0-9]{3}-[A-Z]{2}-[0-9]{1}$"      //999-XX-9
        };

        private readonly List<Regex> _exactLicensePlateExpressions;
        private readonly List<Regex> _anyLicensePlateExpressions;

        public LicensePlateService()
        {
            _exactLicensePlateExpressions = new List<Regex>();
            _anyLicensePlateExpressions = new List<Regex>();

            foreach (var pattern in LicensePlatePatterns)
            {
                _exactLicensePlateExpressions.Add(new Regex(pattern));

                // Removing the anchors turns a whole-string pattern into one that matches anywhere
                // inside a longer text.
                var anyPattern = pattern.Replace("^", string.Empty);
                anyPattern = anyPattern.Replace("$", string.Empty);
                _anyLicensePlateExpressions.Add(new Regex(anyPattern));
            }
        }

        /// <summary>
        /// Checks only length and allowed characters, not the group format; an empty or null plate
        /// counts as Valid so partial input passes.
        /// </summary>
        public LicensePlateValidity IsPossibleValidLicensePlate(string licensePlate)
        {
            if (string.IsNullOrEmpty(licensePlate))
            {
                return LicensePlateValidity.Valid;
            }
            
            var normalizedLicensePlate = licensePlate.AsDefaultLicensePlateNumber();
            
            // Length is measured after normalization, so the limit applies to the normalized form.
            if (normalizedLicensePlate.Count() > Config.NLCarRegistrationNumberCount)
            {
                return LicensePlateValidity.TooLong;
            }
            
            foreach (var c in normalizedLicensePlate)
            {
                // Stops at the first disallowed character.
                if(!c.IsValidLicensePlateChar()) return LicensePlateValidity.InvalidCharacters;
            }

            return LicensePlateValidity.Valid;
        }

        public bool FormatAndCheckIsValidLicensePlate(string licensePlate)
        {
            var formattedLicensePlate = FormatLicensePlate(licensePlate);
            return IsValidLicensePlate(formattedLicensePlate) == LicensePlateValidity.Valid;
        }
        
        public LicensePlateValidity IsValidLicensePlate(string licensePlate)
        {
            var isPossibleValidLicensePlate = IsPossibleValidLicensePlate(licensePlate);
            if (isPossibleValidLicensePlate != LicensePlateValidity.Valid)
            {
                return isPossibleValidLicensePlate;
            }
            
            // Empty input that passed the previous step, or a normalized plate shorter than the
            // configured count, is reported as TooShort.
            if (string.IsNullOrEmpty(licensePlate) || licensePlate.AsDefaultLicensePlateNumber().Count() < Config.NLCarRegistrationNumberCount)
            {
                return LicensePlateValidity.TooShort;
            }

            // The original string, not the normalized one, is matched, so it must already contain
            // the dashes the patterns expect.
            return _exactLicensePlateExpressions.Any(regex => regex.IsMatch(licensePlate)) ? LicensePlateValidity.Valid : LicensePlateValidity.PossibleInvalidFormat;
        }

        public string FormatLicensePlate(string licensePlate)
        {
            if (string.IsNullOrEmpty(licensePlate))
            {
                return string.Empty;
            }
            
            // Inputs of one character are returned unchanged, without normalization or
            // uppercasing.
            var lettersInLicensePlate = licensePlate.Count();
            if (lettersInLicensePlate < 2)
            {
                return licensePlate;
            }

            var licensePlateString = licensePlate.AsDefaultLicensePlateNumber().ToUpper();

            // Dashes go at every switch between digits and non-digits, first digit-to-letter and
            // then letter-to-digit.
            var startingWithNumbersRegex = new Regex("(\\d)(\\D)");
            licensePlateString = startingWithNumbersRegex.Replace(licensePlateString, "$1-$2");

            var startingWithLettersRegex = new Regex("(\\D)(\\d)");
            licensePlateString = startingWithLettersRegex.Replace(licensePlateString, "$1-$2");

            // A run of four letters or four digits is split in the middle; for example, a
            // normalized "ABCD12" becomes "ABCD-12" from the boundary rules and then "AB-CD-12".
            var fourLettersRegex = new Regex("[A-Z]{4}");
            var fourLettersMatch = fourLettersRegex.Match(licensePlateString);
            if (fourLettersMatch.Success)
            {
                var newFourLettersFormat = fourLettersMatch.Value.Insert(2, "-");
                licensePlateString = licensePlateString.Replace(fourLettersMatch.Value, newFourLettersFormat);
            }
            
            var fourNumbersRegex = new Regex("[0-9]{4}");
            var fourNumbersMatch = fourNumbersRegex.Match(licensePlateString);
            if (fourNumbersMatch.Success)
            {
                var newFourNumbersFormat = fourNumbersMatch.Value.Insert(2, "-");
                licensePlateString = licensePlateString.Replace(fourNumbersMatch.Value, newFourNumbersFormat);
            }            

            return licensePlateString;
        }
        
        public string ExtractLicensePlate(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // OCR text split over several lines has its line breaks turned into dashes, so
            // "AB\n12\nCD" can match as "AB-12-CD".
            text = text.Replace("\n", "-");

            // Patterns are tried in list order and only the first match of each is checked, so the
            // first valid match found wins.
            foreach (var regex in _anyLicensePlateExpressions)
            {
                var match = regex.Match(text);
                if (!match.Success || IsValidLicensePlate(match.Value) != LicensePlateValidity.Valid) continue;
                
                return match.Value;
            }

            return string.Empty;
        }
    }
}
