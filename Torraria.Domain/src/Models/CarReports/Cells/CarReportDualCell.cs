/*
 * Cell that pairs two child cells, each of which may be any cell subclass, including another dual
 * cell, so pairs can nest. The constructor limits which cell types the pair itself may carry.
 */
using System;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportDualCell : CarReportSectionCell
    {
        /// <summary>
        /// Accepts Dual, CardDual or the backend's DualMultiLineCell; any other type throws NotSupportedException before the
        /// object is usable.
        /// </summary>
        public CarReportDualCell(CarReportCellType carReportCellType)
            : base(carReportCellType)
        {
            // base(...) has already stored the type by the time this check runs. Example: CardDual
            // passes the check, while TextCell fails it.
            if (!(carReportCellType == CarReportCellType.Dual || carReportCellType == CarReportCellType.CardDual ||
                carReportCellType == CarReportCellType.DualMultiLineCell))
            {
                throw new NotSupportedException(string.Format("A `{0}` only supports the types `{1}` or `{2}`.",
                    nameof(CarReportDualCell), nameof(CarReportCellType.Dual), CarReportCellType.CardDual));
            }
        }

        /// <summary>
        /// Neither child has an initializer, so both are null until assigned.
        /// </summary>
        public CarReportSectionCell FirstCell { get; set; }

        public CarReportSectionCell SecondCell { get; set; }
    }
}
