using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Presenters;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Droid;
using Torraria.Droid.Activities;
using Torraria.Droid.Fragments;
using Torraria.Tests.Core;
using Xablu.WebApiClient;
using Xunit;

namespace Torraria.Tests.Droid
{
    /// <summary>
    /// The app started as Android starts it (MainApplication, then the launcher), with the real Setup.
    /// Shares the static MvvmCross container with the Core tests, so it runs in their collection.
    /// </summary>
    [Collection(CoreContainerCollection.Name)]
    public class AppStartDroidTests
    {
        /// <summary>
        /// First run with no backend (an unused local port): the start still shows onboarding in
        /// MainActivity's content frame; its close button runs the close command (view to view
        /// model), which shows the tabs, whose badge follows the view model's count (view model to
        /// view). The search tab's plate field, from its fragment_search layout file, is bound by the
        /// layout's MvxBind both ways: typed text reaches the view model, formatted, and back.
        /// </summary>
        [Fact]
        public void FirstRunShowsOnBoardingWhoseCloseButtonOpensTheTabs()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("TORRARIA_API_BASE_URL", $"http://127.0.0.1:{port}/api/");
            Environment.SetEnvironmentVariable("TORRARIA_APP_DATA", Directory.CreateTempSubdirectory("torraria-droid-tests").FullName);
            // The tabs load their data when shown; without a backend every call fails after its
            // retries, which the test waits out.
            WebApiClientFactory.RetryBaseDelay = TimeSpan.FromMilliseconds(10);

            var instrumentation = new Instrumentation();
            var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            instrumentation.CallApplicationOnCreate(application);
            var activity = instrumentation.StartActivitySync(new Intent(application, typeof(MainActivity)));
            Assert.True(MainApplication.IsInForeground());

            var onBoarding = WaitForContent<OnBoardingFragment>(activity);
            Assert.IsType<OnBoardingViewModel>(onBoarding.ViewModel);
            lock (MvxAndroidViewPresenter.UiLock)
                onBoarding.View.FindViewById<Button>(Resource.Id.close_onboarding_button).PerformClick();

            var tabs = WaitForContent<TabsRootFragment>(activity);
            lock (MvxAndroidViewPresenter.UiLock)
            {
                tabs.ViewModel.NewNotificationsCount = "3";
                Assert.Equal("3", tabs.View.FindViewById<TextView>(Resource.Id.notificationBadgeTextView).Text);

                var search = tabs.ChildFragmentManager.Fragments.OfType<CarSearchFragment>().Single();
                var plate = search.View.FindViewById<EditText>(Resource.Id.main_search_plate_edittext);
                plate.Text = "gz123k";
                Assert.Equal("GZ-123-K", search.ViewModel.LicensePlateNumber);
                Assert.Equal("GZ-123-K", plate.Text);
                Assert.Null(search.View.FindViewById<Button>(Resource.Id.close_onboarding_button));
            }
        }

        private static T WaitForContent<T>(Activity activity) where T : Fragment
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                lock (MvxAndroidViewPresenter.UiLock)
                {
                    if (MvxAndroidViewPresenter.Current.Fragments(activity).TryGetValue(Resource.Id.content_frame, out var shown)
                        && shown is T fragment && fragment.IsResumed)
                        return fragment;
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException($"{typeof(T).Name} was not shown in content_frame");
        }
    }
}
