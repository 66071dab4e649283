/*
 * A report cell that pairs two sub-cells. Each has its own icon, label and value, and only the
 * first also has an image URL.
 */
using Torraria.Dto;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts
{
    public interface ICarReportSectionDualCell : ICarReportSectionCell
    {
        string FirstImageUrl { get; set; }

        ICarReportSectionCell FirstCell { get; set; }

        TorrariaIcon FirstIcon { get; set; }

        string FirstLabel { get; set; }

        string FirstValue { get; set; }

        ICarReportSectionCell SecondCell { get; set; }

        TorrariaIcon SecondIcon { get; set; }

        string SecondLabel { get; set; }

        string SecondValue { get; set; }
    }
}
