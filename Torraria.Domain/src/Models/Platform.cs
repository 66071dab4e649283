/*
 * Ios aliases iOS, so both names compare equal at value 1.
 */
namespace Torraria.Domain.Models
{
    public enum Platform
    {
        Android,
        iOS,
        Ios = iOS
    }
}
