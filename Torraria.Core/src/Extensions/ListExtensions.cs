/*
 * Adds a null-safe emptiness check that works on any sequence of reference types, such as string
 * arrays.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Core.Extensions
{
    public static class ListExtensions
    {
        public static bool IsNullOrEmpty(this IEnumerable<object> list) => list == null || !list.Any();
    }
}
