/*
 * Lists the cancelled, click and selected steps of buying more credits at checkout.
 */
namespace Torraria.Domain.EventTracking.Helpers
{
    public enum CheckoutBuyMoreCreditsEventType
    {
        cancelled,
        click,
        selected
    }
}
