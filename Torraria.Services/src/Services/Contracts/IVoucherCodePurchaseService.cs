/*
 * Contract that pays for a checkout item with a voucher code, returning a bool result.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models;

namespace Torraria.Services.Services.Contracts
{
    public interface IVoucherCodePurchaseService
    {
        Task<bool> MakeVoucherCodePayment(CheckoutItem checkoutItem, string voucherCode);
    }
}
