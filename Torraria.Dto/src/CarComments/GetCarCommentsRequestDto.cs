/*
 * Lists car comments and adds no filter beyond the members of FunctionRequestDto.
 */
namespace Torraria.Dto.CarComments
{
    public class GetCarCommentsRequestDto : FunctionRequestDto
    {
    }
}
