/*
 * Empty delete result that adds nothing to FunctionResponseDto.
 */
namespace Torraria.Dto.CarComments
{
    public class DeleteCarCommentResponseDto : FunctionResponseDto
    {
    }
}
