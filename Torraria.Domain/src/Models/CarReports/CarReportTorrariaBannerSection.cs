/*
 * Section for a banner: target URL, image URL, a product code and a click event id.
 */
namespace Torraria.Domain.Models.CarReports
{
    public class CarReportTorrariaBannerSection : CarReportSection
    {
        public string Url { get; set; }
        public string ImageUrl { get; set; }
        public string ProductCode { get; set; }
        public string ClickEventId { get; set; }
    }
}
