/*
 * Declares two PurchaseProduct overloads, one keyed by a product code string and one by a Guid
 * product id.
 */
using System;
using System.Threading.Tasks;

namespace Torraria.Core.Services.Contracts
{
    public interface IPaymentCoreService
    {     
        Task PurchaseProduct(string productCode);

        Task PurchaseProduct(Guid productId);
    }
}
