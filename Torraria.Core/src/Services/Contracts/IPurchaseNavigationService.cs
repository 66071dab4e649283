/*
 * Declares awaitable navigation to view a single Order.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models.Orders;

namespace Torraria.Core.Services.Contracts
{
    public interface IPurchaseNavigationService
    {
        Task ViewOrder(Order order);
    }
}
