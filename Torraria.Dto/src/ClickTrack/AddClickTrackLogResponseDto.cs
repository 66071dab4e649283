/*
 * Empty subclass; its JSON carries only what FunctionResponseDto defines.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.ClickTrack
{
    public class AddClickTrackLogResponseDto : FunctionResponseDto
    {
    }
}
