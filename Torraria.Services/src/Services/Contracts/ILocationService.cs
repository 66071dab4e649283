/*
 * Declares a distance in kilometres between two positions, each given as a pair of doubles.
 */
namespace Torraria.Services.Services.Contracts
{
    public interface ILocationService
    {
        double CalculateDistanceInKm((double, double) positionA, (double, double) positionB);
    }
}
