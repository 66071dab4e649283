/*
 * Parses a color from a comma-separated string of red, green, blue and alpha integers. A null or
 * empty string gives white.
 */
using Android.Graphics;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Torraria.Droid.Converters;

public class StringToColorValueConverter : MvxValueConverter<string, Color>
{
    protected override Color Convert(string value, Type targetType, object parameter, CultureInfo culture)
    {
        if (string.IsNullOrEmpty(value))
        {
            return Color.White;
        }
        else
        {
            // Only the first four parts are read. Fewer parts, or a part that is not an integer,
            // throw, and any extra parts are ignored. Example: "255,0,0,128" gives red at alpha
            // 128.
            string[] numbers = value.Split(',');
            var redchan = int.Parse(numbers[0]);
            var greenchan = int.Parse(numbers[1]);
            var bluechan = int.Parse(numbers[2]);
            var alphachan = int.Parse(numbers[3]);
            var resultcolor = new Color(redchan, greenchan, bluechan, alphachan);
            return resultcolor;
        }
    }
}
