/*
 * String parameter values for the Automarkt events: the client platform (web, android, ios) and
 * the channels a social share went through.
 */
namespace Torraria.Dto.Automarkt
{
    public static class AutomarktEventParameters
    {
        public const string Web = "web";
        public const string Android = "android";
        public const string Ios = "ios";
        public const string SocialShareWhatsapp = "whatsapp";
        public const string SocialShareFacebook = "facebook";
        public const string SocialShareTwitter = "twitter";
        public const string SocialShareMessenger = "messenger";
    }
}
