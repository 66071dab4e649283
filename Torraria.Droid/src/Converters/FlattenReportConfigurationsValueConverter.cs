/*
 * Flattens grouped list items into one list in which each group key is followed by its items, for
 * use in a single list.
 */
using MvvmCross.Converters;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class FlattenReportConfigurationsValueConverter : MvxValueConverter<IList<KeyValuePair<IListItem, IList<IListItem>>>, IList<IListItem>>
    {
        protected override IList<IListItem> Convert(IList<KeyValuePair<IListItem, IList<IListItem>>> value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<IListItem>();
            // A null input gives an empty list instead of throwing.
            if (value == null)
            {
                return result;
            }
            foreach (var keyValuePair in value)
            {
                result.Add(keyValuePair.Key);
                // A group with an empty item list adds only its key row. Example: two groups with
                // 2 and 0 items give 4 rows.
                result.AddRange(keyValuePair.Value);
            }

            return result;
        }
    }
}
