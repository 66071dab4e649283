using AutoMapper;
using Newtonsoft.Json;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;
using Torraria.Services;
using Xunit;

namespace Torraria.Tests.Services
{
    public class CarReportMappingTests
    {
        // Sections and cells arrive as their base types and are told apart by section_type and car_report_cell_type.
        private const string ReportJson = @"{
            ""car"": { ""license_plate_number"": ""GZ123K"" },
            ""car_report_sections"": [ {
                ""section_type"": ""Standard"",
                ""title"": ""Overview"",
                ""car_report_section_cells"": [
                    { ""car_report_cell_type"": 23, ""label"": ""Fuel"", ""text"": ""Petrol"" },
                    { ""car_report_cell_type"": 20, ""product_code"": ""premium"", ""button_text"": ""Buy"" },
                    { ""car_report_cell_type"": 0, ""rating"": 4 },
                    { ""car_report_cell_type"": 999 } ] },
                { ""section_type"": ""Advertisement"", ""DFPAdUnitIdAndroid"": ""/1/ads"", ""RemoveAdText"": ""Geen advertenties"",
                  ""CustomTargets"": { ""make"": [ ""Volkswagen"" ] } },
                { ""section_type"": ""TorrariaBanner"", ""ImageUrl"": ""http://host/banner.png"", ""click_event_id"": ""banner_tab_MyCar"" } ] }";

        [Fact]
        public void ReportSectionsAndCellsBecomeTheirDomainTypesWithTheirOwnFields()
        {
            var dto = JsonConvert.DeserializeObject<CarReportDto>(ReportJson, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            var sections = new MapperConfiguration(MappingConfiguration.RegisterMappings).CreateMapper().Map<CarReport>(dto).CarReportSections;

            var cells = sections[0].CarReportCells;
            Assert.IsNotType<CarReportAdvertSection>(sections[0]);
            Assert.Equal("Petrol", Assert.IsType<CarReportTextCell>(cells[0]).Text);
            Assert.Equal("premium", Assert.IsType<CarReportProductButtonCell>(cells[1]).ProductCode);
            Assert.IsType<CarReportRatingCell>(cells[2]);
            Assert.Null(cells[3]);
            var advert = Assert.IsType<CarReportAdvertSection>(sections[1]);
            Assert.Equal("/1/ads", advert.DFPAdUnitIdAndroid);
            Assert.Equal("Geen advertenties", advert.RemoveAdText);
            Assert.Equal("Volkswagen", advert.CustomTargets["make"][0]);
            Assert.Equal("banner_tab_MyCar", Assert.IsType<CarReportTorrariaBannerSection>(sections[2]).ClickEventId);
        }
    }
}
