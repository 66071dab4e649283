/*
 * Declares one async call that creates a custom report and returns it as a CarList.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models.CarLists;

namespace Torraria.Core.Services.Contracts
{
    public interface ICustomListService
    {
        Task<CarList> CreateCustomReport();
    }
}
