namespace Torraria.Domain.Models.EnvironmentSticker
{
    /// <summary>
    /// Says whether the vehicle may get an environment sticker.
    /// </summary>
    public sealed class VehicleEligibleForEnvironmentStickerResponse : FunctionResponse
    {
        //! Is the vehicle eligible to prove you drive an electric or hydrogen vehicle
        public bool IsEligible { get; set; }
    }
}
