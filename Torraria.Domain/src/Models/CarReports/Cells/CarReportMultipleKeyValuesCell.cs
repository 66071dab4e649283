/*
 * Cell constructed with the MultipleKeyValuesCell type, holding a string-to-string dictionary that
 * stays null until assigned.
 */
using System.Collections.Generic;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportMultipleKeyValuesCell : CarReportSectionCell
    {
        public CarReportMultipleKeyValuesCell()
            : base(CarReportCellType.MultipleKeyValuesCell)
        {
        }

        public IDictionary<string, string> Values { get; set; }
    }
}
