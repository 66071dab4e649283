/*
 * Request adding no JSON keys to those of FunctionRequestDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.ClickTrack
{
    public class GetClickTrackUrlsRequestDto : FunctionRequestDto
    {
    }
}
