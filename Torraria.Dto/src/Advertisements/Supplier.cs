/*
 * Two advertisement suppliers; implicit values 0 and 1 follow declaration order.
 */
namespace Torraria.Dto.Advertisements
{
    public enum Supplier
    {
        Hexon,
        AutoScout24
    }
}
