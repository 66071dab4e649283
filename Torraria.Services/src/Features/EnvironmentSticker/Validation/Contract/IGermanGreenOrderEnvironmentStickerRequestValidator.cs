namespace Torraria.Services.Features.EnvironmentSticker.Validation.Contract
{
    /// <summary>
    /// Validates German green environment sticker orders.
    /// </summary>
    public interface IGermanGreenOrderEnvironmentStickerRequestValidator : IOrderEnvironmentStickerRequestTypeValidator
    {
    }
}
