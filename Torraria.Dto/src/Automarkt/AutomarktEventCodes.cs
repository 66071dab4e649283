/*
 * String codes for tracked events: calling or emailing a seller, sending a message, sharing, and
 * viewing an advert or car report.
 */
namespace Torraria.Dto.Automarkt
{
    public static class AutomarktEventCodes
    {
        public const string CallSeller = "call_seller";
        public const string EmailSeller = "email_seller";
        public const string MessageSent = "message_sent";
        public const string SocialShare = "social_share";
        public const string ViewAdvert = "view_advert";
        public const string ViewCarReport = "view_carreport";
    }
}
