using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Domain.Contracts;
using Torraria.Dto.Payments;
using Torraria.Services.Messages.EnvironmentSticker;
using Xunit;

namespace Torraria.Tests.Core
{
    [Collection(CoreContainerCollection.Name)]
    public class RoutesAndDeepLinkTests
    {
        [Fact]
        public async Task AViewKeyRouteShowsTheViewModelItNamesAndAnUnknownKeyNone()
        {
            var ioc = CoreTestHost.Start();
            var shown = new List<Type>();
            ioc.RegisterSingleton(Fake<IMvxViewPresenter>.Create(("Show", args => { shown.Add(((MvxViewModelRequest)args[0]).ViewModelType); return (object)true; })));
            var navigation = ioc.Resolve<IMvxNavigationService>();

            Assert.True(await navigation.Navigate("mvx://NotificationsList"));
            Assert.True(await navigation.Navigate("mvx://Signup"));
            Assert.False(await navigation.Navigate("mvx://Parking"));
            Assert.False(await navigation.Navigate("mvx://NotificationsListAndMore"));

            Assert.Equal(new[] { typeof(NotificationsListViewModel), typeof(SigningViewModel) }, shown);
        }

        [Fact]
        public async Task AStickerReturnReachesTheStickerForm()
        {
            var ioc = CoreTestHost.Start();
            EnvironmentStickerDeepLinkMessage sticker = null;
            using var token = ioc.Resolve<IMvxMessenger>().Subscribe<EnvironmentStickerDeepLinkMessage>(m => sticker = m, MvxReference.Strong);
            var deepLinks = ioc.Resolve<IDeepLinkService>();
            var stickerId = Guid.NewGuid();

            await deepLinks.DeepLinkUrl($"torraria://torraria.example/milieusticker?sticker_id={stickerId}&payment_status={(int)PaymentStatus.Paid}");

            Assert.Equal(stickerId, sticker.StickerId);
            Assert.Equal(PaymentStatus.Paid, sticker.PaymentStatus);
        }
    }
}
