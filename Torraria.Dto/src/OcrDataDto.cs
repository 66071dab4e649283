/*
 * Maps a JSON object whose textAnnotations array holds entries with a description string; each
 * array entry becomes one OcrTextAnnotationDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto
{
    public class OcrDataDto
    {
        [JsonProperty("textAnnotations")]
        public OcrTextAnnotationDto[] TextAnnotations { get; set; }
    }

    public class OcrTextAnnotationDto
    {
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
