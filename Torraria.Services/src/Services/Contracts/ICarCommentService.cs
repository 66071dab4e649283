/*
 * Declares saving a car's comment from a domain Car, returning bool.
 */
using Torraria.Domain.Models.CarReports;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ICarCommentService
    {
        Task<bool> UpdateCarComment(Car car);
    }
}
