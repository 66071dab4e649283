using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    /// <summary>
    /// Validates Swiss environment sticker orders.
    /// </summary>
    public interface ISwissOrderEnvironmentStickerRequestValidator : IOrderEnvironmentStickerRequestTypeValidator
    {
    }
}
