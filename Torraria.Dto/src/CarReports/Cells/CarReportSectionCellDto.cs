/*
 * Abstract base of every report cell. It holds the shared icons, label, description, premium
 * flags, data type and cell type. The cell type has only a getter, so the protected constructor is
 * the only place it is set, and each subclass either fixes it or validates it there. The
 * class-level JsonConverter attribute registers CarReportSectionCellDtoConverter for this type,
 * which is why many properties elsewhere can be declared as this abstract base.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    [JsonConverter(typeof(CarReportSectionCellDtoConverter))]
    public abstract class CarReportSectionCellDto
    {
        /// <summary>
        /// The constructor is protected, so cells can only be created through a subclass.
        /// </summary>
        protected CarReportSectionCellDto(CarReportCellType carReportCellType)
        {
            CarReportCellType = carReportCellType;
        }

        [JsonProperty(PropertyName = "leading_icon")]
        public TorrariaIcon LeadingIcon { get; set; }

        [JsonProperty(PropertyName = "trailing_icon")]
        public TorrariaIcon TrailingIcon { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "is_premium_content")]
        public bool IsPremiumContent { get; set; }

        [JsonProperty(PropertyName = "is_in_premium_report")]
        public bool IsInPremiumReport { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "show_info_icon")]
        public bool ShowInfoIcon { get; set; }

        [JsonProperty(PropertyName = "report_data_type")]
        public ReportDataType ReportDataType { get; set; }

        [JsonProperty(PropertyName = "car_report_cell_type")]
        public CarReportCellType CarReportCellType { get; }
    }
}
