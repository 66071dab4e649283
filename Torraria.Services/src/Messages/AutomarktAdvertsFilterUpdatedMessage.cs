/*
 * MvvmCross messenger message that carries only its sender, with no payload.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class AutomarktAdvertsFilterUpdatedMessage : MvxMessage
    {
        public AutomarktAdvertsFilterUpdatedMessage(object sender)
            : base(sender)
        {
        }
    }
}
