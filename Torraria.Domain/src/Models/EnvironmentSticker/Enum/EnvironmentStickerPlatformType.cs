/*
 * Unspecified aliases None, the zero value that any unset field holds.
 */
namespace Torraria.Domain.Models.EnvironmentSticker.Enum
{
    public enum EnvironmentStickerPlatformType
    {
        None,
        Android,
        Ios,
        NotSupported,
        Unspecified = None
    }
}
