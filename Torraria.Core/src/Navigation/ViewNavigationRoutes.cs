using MvvmCross.ViewModels;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.TotalCostOfOwnershipPurchases;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Dto.PushNotifications;

// The mvx://<key> routes that news articles and push notifications name (ViewNavigationKeys); Alert is
// handled by StandardNotificationHandler itself. Login, MainLogin and Signup go to the current account flow.
[assembly: MvxNavigation(typeof(CarListsViewModel), "mvx://" + nameof(ViewNavigationKeys.CarLists))]
[assembly: MvxNavigation(typeof(TorrariaPlusPromotionViewModel), "mvx://" + nameof(ViewNavigationKeys.TorrariaPlusPromotion))]
[assembly: MvxNavigation(typeof(KmCheckPurchasesViewModel), "mvx://" + nameof(ViewNavigationKeys.KmCheckPurchases))]
[assembly: MvxNavigation(typeof(SigningViewModel), "mvx://(" + nameof(ViewNavigationKeys.Login) + "|" + nameof(ViewNavigationKeys.MainLogin) + "|" + nameof(ViewNavigationKeys.Signup) + ")")]
[assembly: MvxNavigation(typeof(NotificationsListViewModel), "mvx://" + nameof(ViewNavigationKeys.NotificationsList))]
[assembly: MvxNavigation(typeof(OnBoardingViewModel), "mvx://" + nameof(ViewNavigationKeys.OnBoarding))]
[assembly: MvxNavigation(typeof(PurchasesViewModel), "mvx://" + nameof(ViewNavigationKeys.Purchases))]
[assembly: MvxNavigation(typeof(RatingViewModel), "mvx://" + nameof(ViewNavigationKeys.Rating))]
[assembly: MvxNavigation(typeof(ReportConfigurationViewModel), "mvx://" + nameof(ViewNavigationKeys.ReportConfiguration))]
[assembly: MvxNavigation(typeof(SetLanguageViewModel), "mvx://" + nameof(ViewNavigationKeys.SetLanguage))]
[assembly: MvxNavigation(typeof(TcoPurchasesViewModel), "mvx://" + nameof(ViewNavigationKeys.TcoPurchases))]
