namespace Torraria.Services.Features.EnvironmentSticker.Validation.Contract
{
    /// <summary>
    /// Validates Austrian environment sticker orders.
    /// </summary>
    public interface IAustriaOrderEnvironmentStickerRequestValidator : IOrderEnvironmentStickerRequestTypeValidator
    {
    }
}
