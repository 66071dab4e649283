/*
 * Client platforms for environment stickers; None, 0, is the unset default.
 */
namespace Torraria.Dto.EnvironmentStickers
{
    public enum EnvironmentStickerPlatformTypeDto
    {
        None = 0,
        Android = 1,
        Ios = 2,
        Web = 3
    }
}
