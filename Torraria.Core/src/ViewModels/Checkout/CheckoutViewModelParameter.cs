/*
 * Carries the item to be paid for into the checkout screen.
 */
using Torraria.Domain.Models;

namespace Torraria.Core.ViewModels.Checkout
{
    public class CheckoutViewModelParameter
    {
        public CheckoutViewModelParameter(CheckoutItem checkoutItem)
        {
            CheckoutItem = checkoutItem;
        }

        public CheckoutItem CheckoutItem { get; }
    }
}
