/*
 * Splits a flags enum value into the declared members it contains.
 */
using System;
using System.Linq;

namespace Torraria.Services.Extensions
{
    public static class FlagEnumExtensions
    {
        public static T[] GetFlags<T>(this T flags)
        where T : struct, Enum
        {
            var enumValues = from T e in Enum.GetValues(typeof(T))
                             where flags.HasFlag(e) && !e.Equals(flags)
                             select e;

            return enumValues.ToArray();
        }
    }
}
