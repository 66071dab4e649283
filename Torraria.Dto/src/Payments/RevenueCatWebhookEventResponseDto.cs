/*
 * Adds nothing to FunctionResponseDto, so the webhook reply carries only the base fields.
 */
namespace Torraria.Dto.Payments
{
    public class RevenueCatWebhookEventResponseDto : FunctionResponseDto
    {
    }
}
