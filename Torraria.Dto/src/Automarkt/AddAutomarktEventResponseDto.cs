/*
 * Empty result for adding an Automarkt event; it carries only what FunctionResponseDto defines.
 */
namespace Torraria.Dto.Automarkt
{
    public class AddAutomarktEventResponseDto : FunctionResponseDto
    {
    }
}
