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
        // Cells arrive as their abstract base type and are told apart by car_report_cell_type.
        private const string ReportJson = @"{
            ""car"": { ""license_plate_number"": ""GZ123K"" },
            ""car_report_sections"": [ {
                ""section_type"": ""Standard"",
                ""title"": ""Overview"",
                ""car_report_section_cells"": [
                    { ""car_report_cell_type"": 23, ""label"": ""Fuel"", ""text"": ""Petrol"" },
                    { ""car_report_cell_type"": 20, ""product_code"": ""premium"", ""button_text"": ""Buy"" },
                    { ""car_report_cell_type"": 0, ""rating"": 4 },
                    { ""car_report_cell_type"": 999 } ] } ] }";

        [Fact]
        public void ReportCellsBecomeTheirDomainCells()
        {
            var dto = JsonConvert.DeserializeObject<CarReportDto>(ReportJson, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            var mapper = new MapperConfiguration(MappingConfiguration.RegisterMappings).CreateMapper();

            var cells = mapper.Map<CarReport>(dto).CarReportSections[0].CarReportCells;

            Assert.Equal("Petrol", Assert.IsType<CarReportTextCell>(cells[0]).Text);
            Assert.Equal("premium", Assert.IsType<CarReportProductButtonCell>(cells[1]).ProductCode);
            Assert.IsType<CarReportRatingCell>(cells[2]);
            Assert.Null(cells[3]);
        }
    }
}
