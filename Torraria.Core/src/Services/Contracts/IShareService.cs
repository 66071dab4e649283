/*
 * Declares async sharing of a Car or of text, and copying of text or of a car link for a license
 * plate number.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Core.Services.Contracts
{
    public interface IShareService
    {
        Task ShareCar(Car car);

        Task ShareText(string text);

        Task CopyText(string text);

        Task CopyCarLink(string licensePlateNumber);
    }
}
