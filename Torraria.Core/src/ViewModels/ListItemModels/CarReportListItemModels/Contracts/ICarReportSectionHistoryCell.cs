/*
 * A report cell for one history entry: a get-only date, title and position detail, a settable text
 * and Faulted flag, and its settable position among a count of history cells.
 */
using System;
using Torraria.Domain.Models;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionHistoryCell: ICarReportSectionCell
    {
        DateTime Date { get; }

        string Title { get; }

        string Text { get; set; }

        bool Faulted { get; set; }

        CarReportSectionPositionDetail PositionDetail { get; }

        int HistoryCellCount { get; set; }

        int HistoryCellPosition { get; set; }
    }
}
