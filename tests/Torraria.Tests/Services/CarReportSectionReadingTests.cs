using AutoMapper;
using Newtonsoft.Json;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services;
using Xunit;

namespace Torraria.Tests.Services
{
    public class CarReportSectionReadingTests
    {
        // Sections arrive as the base section type and are told apart by section_type, as cells are by their cell type.
        private const string ReportJson = @"{ ""car_report_sections"": [
            { ""section_type"": ""Standard"", ""title"": ""Basisgegevens"" },
            { ""section_type"": ""Advertisement"", ""DFPAdUnitIdAndroid"": ""/1/ads"", ""RemoveAdText"": ""Geen advertenties"",
              ""CustomTargets"": { ""make"": [ ""Volkswagen"" ] } },
            { ""section_type"": ""TorrariaBanner"", ""ImageUrl"": ""http://host/banner.png"", ""click_event_id"": ""banner_tab_MyCar"" } ] }";

        [Fact]
        public void AdvertAndBannerSectionsKeepTheirOwnFieldsUpToTheDomain()
        {
            var dto = JsonConvert.DeserializeObject<CarReportDto>(ReportJson);
            var sections = new MapperConfiguration(MappingConfiguration.RegisterMappings).CreateMapper().Map<CarReport>(dto).CarReportSections;

            Assert.IsNotType<CarReportAdvertSection>(sections[0]);
            var advert = Assert.IsType<CarReportAdvertSection>(sections[1]);
            Assert.Equal("/1/ads", advert.DFPAdUnitIdAndroid);
            Assert.Equal("Geen advertenties", advert.RemoveAdText);
            Assert.Equal("Volkswagen", advert.CustomTargets["make"][0]);
            Assert.Equal("banner_tab_MyCar", Assert.IsType<CarReportTorrariaBannerSection>(sections[2]).ClickEventId);
        }
    }
}
