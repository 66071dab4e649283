/*
 * Turns a sequence of car report sections into one flat list of rows for a list that mixes several
 * item types.
 */
using MvvmCross.Converters;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Torraria.Droid.Converters
{
    public class FlattenCarReportValueConverter : MvxValueConverter<IEnumerable<ICarReportSection>, IEnumerable<object>>
    {
        protected override IEnumerable<object> Convert(IEnumerable<ICarReportSection> carReportSections, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<object>();
            // For each section the rows are the section itself, then the cells of an expandable
            // section, then a footer layout id unless the section is a header. The input must not
            // be null. Example: a header section followed by an expandable section with two cells
            // gives five rows: header, section, cell, cell, footer id.
            foreach (var carReportSection in carReportSections)
            {
                result.Add(carReportSection);
                if (carReportSection is ICarReportExpandableSection expandableSection)
                {
                    foreach (var carReportSectionCell in expandableSection.SectionCells)
                    {
                        result.Add(carReportSectionCell);
                    }
                }

                if (!(carReportSection is ICarReportHeaderSection))
                {
                    // The footer row is a boxed int layout id, not a model object.
                    result.Add(Resource.Layout.carReport_sectionCells_footer);
                }
            }

            return result;
        }

    }
}
