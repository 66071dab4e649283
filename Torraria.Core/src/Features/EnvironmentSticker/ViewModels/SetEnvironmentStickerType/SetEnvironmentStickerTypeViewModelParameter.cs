/*
 * Empty parameter type for the sticker type picker, whose Prepare ignores it.
 */
namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.SetEnvironmentStickerType
{
    public sealed class SetEnvironmentStickerTypeViewModelParameter { }
}
