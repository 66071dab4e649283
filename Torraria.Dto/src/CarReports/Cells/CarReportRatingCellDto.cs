/*
 * Rating cell with an integer rating, which defaults to 0, and a logo string. Only AppRatingCell
 * and FeatureRatingCell pass the constructor check; any other type throws NotSupportedException,
 * whose message is a fixed literal rather than built with nameof.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportRatingCellDto : CarReportSectionCellDto
    {
        [JsonConstructor]
        public CarReportRatingCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.AppRatingCell && carReportCellType != CarReportCellType.FeatureRatingCell)
                throw new NotSupportedException("A `CarReportRatingCellDto` only supports the types `AppRatingCell` or `FeatureRatingCell`.");
        }
        
        [JsonProperty(PropertyName = "rating")]
        public int Rating { get; set; }

        [JsonProperty(PropertyName = "logo")]
        public string Logo { get; set; }
    }
}
