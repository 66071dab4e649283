/*
 * AutoScout is an alias of AutoScout24, so both compare equal.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public enum AutomarktAdSupplier
    {
        Hexon,
        AutoScout24,
        AutoScout = AutoScout24
    }
}
