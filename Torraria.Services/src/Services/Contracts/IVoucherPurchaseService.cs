/*
 * Contract for paying for a checkout item with a voucher code.
 */
using Torraria.Domain.Models;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IVoucherPurchaseService
    {
        Task MakeVoucherCodePayment(CheckoutItem checkoutItem, string voucherCode);
    }
}
