namespace Torraria.Services.Features.EnvironmentSticker.Validation.Contract
{
    /// <summary>
    /// Validates French environment sticker orders.
    /// </summary>
    public interface IFrenchOrderEnvironmentStickerRequestValidator : IOrderEnvironmentStickerRequestTypeValidator
    {
    }
}
