/*
 * Adds a comment for the vehicle with the given license plate number and returns a string
 * asynchronously.
 */
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Torraria.Core.Services
{
    public interface ICarCommentCoreService
    {
        Task<string> AddCarComment(string licensePlateNumber);
    }
}
