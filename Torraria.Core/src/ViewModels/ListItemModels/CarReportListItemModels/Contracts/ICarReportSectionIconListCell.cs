/*
 * A report cell that carries a settable array of TorrariaIcon values.
 */
using Torraria.Dto;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionIconListCell :ICarReportSectionCell
    {
        TorrariaIcon [] Icons { get; set; }
    }
}
