/*
 * Backed by ushort; Yes, No, Unknown and Ignored alias Installed, NotInstalled, None and Ignore,
 * values 2, 3, 0 and 1.
 */
namespace Torraria.Domain.Models.MarketValuations
{
    public enum MarketValuationRequestOptionSelection : ushort
    {
        None = 0,
        Ignore = 1,
        Installed = 2,
        NotInstalled = 3,
        Yes = Installed,
        No = NotInstalled,
        Unknown = None,
        Ignored = Ignore
    }
}
