/*
 * Declares an empty class with no members, fields or behaviour of its own.
 */
namespace Torraria.Droid.Views.Parking.Cluster
{
    public class ClusterAlgorithm
    {
    }
}
