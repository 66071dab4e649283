/*
 * Adds nothing to FunctionResponseDto; the outcome lies only in inherited members.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public sealed class SendAutomarktLeadsReportResponseDto : FunctionResponseDto
    {
    }
}
