/*
 * Declares payment API calls for payment requests, the product list, order history, voucher
 * payments and store purchases. The store calls cover Play Store verification, App Store
 * transaction updates and App Store product consumption.
 */
using Torraria.Domain.Models.Payments;
using Torraria.Dto.Orders;
using Torraria.Dto.Payments;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IPaymentClient
    {
        Task<PaymentResponseDto> GetPaymentRequest(PaymentRequestDto paymentRequestDto);

        Task<List<ProductDto>> GetProductList(bool failSilently);

        Task<PaymentInfoDto> VerifyPlayStorePurchase(PlayStoreTransactionInfoDto playStoreTransactionInfoDto);

        Task<List<OrderDto>> GetOrderHistory(bool failSilently);

        Task<VoucherCodePaymentResponse> MakeVoucherCodePayment(VoucherCodePaymentRequest voucherCodePaymentRequest);

        /// <summary>
        /// The only member here that takes retryAttempts, defaulting to 5, alongside failSilently,
        /// defaulting to false.
        /// </summary>
        Task<bool> UpdateAppStoreTransactions(AppStoreTransactionUpdateDto appStoreTransactionUpdate, int retryAttempts = 5, bool failSilently = false);

        Task<bool> ConsumeAppStoreProduct(ConsumeProductRequestDto consumeProductRequestDto, bool mustConsumeProduct);
    }
}
