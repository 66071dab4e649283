/*
 * Loads embedded font files as Skia typefaces and caches each one by file name in a static
 * dictionary created on first use. Also reads the main display's density from Xamarin.Essentials,
 * which the drawing code uses to scale sizes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SkiaSharp;
using Xamarin.Essentials;

namespace Torraria.Core.Skia
{
    public static class SkiaHelpers
    {
        #region constants

        public const string RegistrationPlateFontNL = "Kenteken.ttf";
        /// <summary>
        /// Stays null until the first font loads successfully; keys are the file names passed to
        /// GetTypeface.
        /// </summary>
        static Dictionary<string, SKTypeface> Fonts = null;

        #endregion

        #region methods

        /// <summary>
        /// Loads the font from an embedded resource under Torraria.Core.Skia.Fonts and throws
        /// NotSupportedException when it is missing.
        /// </summary>
        public static SKTypeface GetTypeface(string fullFontName)
        {
            if (Fonts?.ContainsKey(fullFontName) == true)
            {
                return Fonts[fullFontName];
            }

            var assembly = Assembly.GetExecutingAssembly();
            // The resource name is the fixed prefix plus the file name, so the plate font is
            // looked up as Torraria.Core.Skia.Fonts.Kenteken.ttf.
            var stream = assembly.GetManifestResourceStream("Torraria.Core.Skia.Fonts." + fullFontName);

            if (stream == null)
            {
                throw new NotSupportedException("Font name '" + fullFontName + "' is not included in the project.");
            }

            var typeface = SKTypeface.FromStream(stream);

            if (Fonts == null)
            {
                Fonts = new Dictionary<string, SKTypeface>();
            }

            Fonts.Add(fullFontName, typeface);
            return Fonts[fullFontName];
        }

        public static float ScreenDensity()
        {
            return (float) DeviceDisplay.MainDisplayInfo.Density;
        }

        #endregion
    }
}
