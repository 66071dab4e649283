/*
 * Reflects over an object's public properties and returns a Class line with its full type name,
 * followed by one Name: value line per property, skipping names listed in ignore.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Torraria.Dto.Extensions
{
    public static class StringExtensions
    {
        public static string ToDetailedString(this object obj, IList<string> ignore = null)
        {
            // Calling this on null throws NullReferenceException at GetType.
            Type type = obj.GetType();
            PropertyInfo[] properties = type.GetProperties();
            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"Class: {type.FullName}");

            foreach (PropertyInfo property in properties)
            {
                if (ignore?.Contains(property.Name) == true)
                    continue;

                // Null values print as (null); others use their ToString.
                object value = property.GetValue(obj, null) ?? "(null)";

                sb.AppendLine($"{property.Name}: {value}");
            }

            return sb.ToString();
        }
    }
}
