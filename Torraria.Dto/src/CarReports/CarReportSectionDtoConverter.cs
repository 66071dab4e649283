using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// Reads a report section as the section DTO that its "section_type" names (an advert or a
    /// banner section carries fields of its own), like the cell converter does for cells. Writing
    /// is left to the default serializer.
    /// </summary>
    public class CarReportSectionDtoConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => typeof(CarReportSectionDto).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var section = JObject.Load(reader);
            var sectionType = section["section_type"]?.ToObject<CarReportSectionType>(serializer);
            CarReportSectionDto result = sectionType == CarReportSectionType.Advertisement ? new CarReportAdvertSectionDto()
                : sectionType == CarReportSectionType.TorrariaBanner ? new CarReportTorrariaBannerSectionDto()
                : new CarReportSectionDto();
            serializer.Populate(section.CreateReader(), result);
            return result;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
