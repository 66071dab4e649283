/*
 * Holds a tag string for the environment sticker registration certificate and the address of the
 * sticker's web page.
 */
namespace Torraria.Services.Features.EnvironmentSticker.Constants
{
    public static class EnvironmentStickerConfig
    {
        public const string EnvironmentStickerRegistrationCertificateTag = "EnvironmentStickerRegistrationCertificate";

        public const string TorrariaMilieustickerUrl = "https://carcheck.example/milieusticker";
    }
}
