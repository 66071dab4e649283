/*
 * Adds a bulk-append helper to any ICollection.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Services.Extensions
{
    public static class ListExtensions
    {
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            // Both arguments are checked before any Add, so a null argument leaves the target
            // unchanged; elements are then added one by one in source order.
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            foreach (var element in source)
            {
                target.Add(element);
            }
        }
    }
}
