/*
 * Lists the five states of using a credit at checkout, from click to alreadyPurchased.
 */
namespace Torraria.Domain.EventTracking.Helpers
{
    public enum CheckoutUseCreditEventType
    {
        alreadyPurchased,
        cancelled,
        click,
        failed,
        succeeded
    }
}
