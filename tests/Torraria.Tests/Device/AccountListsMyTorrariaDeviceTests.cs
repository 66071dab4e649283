/*
 * Runs scripted sessions through DeviceHost.Run. It takes newline-separated commands such as tap,
 * type, pick, hold, answer, wait and back, and returns the text of the screens shown as a
 * transcript. Each test splits that transcript on a command prefix such as "> " or "> wait 1". It
 * then checks the pieces either by index or by the command they start with. Adding or removing a
 * command therefore shifts the indexes that are asserted on.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Torraria.Tests.Device
{
    /// <summary>
    /// Onboarding, the account, car lists, my cars and My Torraria, run from the launcher on the device stand-in against
    /// the backend stand-in (both their own processes, as stubs/Device/start.sh runs them).
    /// </summary>
    public class AccountListsMyTorrariaDeviceTests
    {
        [Fact]
        public void FirstStartShowsFiveOnboardingPagesWhoseEnableNotificationsAsksTheDeviceThenTheTabsWhichALaterStartOpens()
        {
            // One new temporary app data folder is shared by both runs, so the second start sees
            // what the first one saved; it is deleted after both runs.
            var appData = Directory.CreateTempSubdirectory("torraria-start-").FullName;
            // The pages are visited in the order 0, 1, 2, 4, 3, and notificationsOff makes the
            // Enable notifications button go to the system settings.
            var screens = DeviceHost.Run("pick view_pager 1\npick view_pager 2\npick view_pager 4\npick view_pager 3\ntap onboarding_actionButton\nanswer ok\ntap close_onboarding_button\n",
                                         onboarded: false, notificationsOff: true, appData: appData).Split("> ");
            // The empty script only records where a second start opens, and with the same appData
            // it must skip onboarding and open the tabs.
            var later = DeviceHost.Run("", onboarded: false, appData: appData);
            Directory.Delete(appData, true);

            Assert.Contains("== MainActivity (MainViewModel)", screens[1]);
            Assert.Contains("pages: [0] \"Car report onboarding\"* [1] \"Premium onboarding\" [2] \"My Torraria onboarding\" [3] \"Notifications\" [4] \"Parking onboarding\"", screens[1]);
            Assert.Contains("onboarding_title TextView \"Car report onboarding\"", screens[1]);
            var images = new[] { "car_report", "premium", "my_torraria", "parking", "notifications" };
            // The images array lists parking before notifications to line up with the visiting
            // order 0, 1, 2, 4, 3.
            for (var i = 0; i < images.Length; i++) Assert.Contains($"onboarding_image ImageView image=@drawable/onboarding_{images[i]}\n", screens[i + 1]);
            Assert.Contains("onboarding_title TextView \"Notifications\"", screens[5]);
            Assert.Contains("onboarding_actionButton Button \"Enable notifications\"", screens[5]);
            // After the settings are opened, the action button is hidden on the notifications
            // page.
            Assert.Contains("!! Settings \"Notifications of com.lormeto.licenseplate\"", screens[6]);
            Assert.Contains("onboarding_actionButton Button [gone]", screens[6]);
            Assert.Contains("# CarSearchFragment (CarSearchViewModel)", screens[8]);
            Assert.Contains("tab_torraria \"Search\"*", screens[8]);
            Assert.Contains("# TabsRootFragment (TabsRootViewModel)", later);
            Assert.DoesNotContain("OnBoardingFragment", later);
        }

        [Fact]
        public void SignUpWithTheCodeFromTheBackendThenEditTheEmptyNameSignOutAndSignInAgain()
        {
            // Split on "> wait 1", piece n follows the n-th such wait in the whole script,
            // counting any inside DeviceHost.SignUp. The name set before signing out must still
            // show after signing in again with the same email.
            var screens = DeviceHost.Run(DeviceHost.SignUp
                              + "tap button#0\ntype account_edit_firstNameInputField Anna\ntap account_edit_saveButton\nwait 1\n"
                              + "tap button#1\nanswer ok\nwait 1\n"
                              + "tap button\ntype account_signIn_emailAddressInputField anna@example.nl\ntap account_signIn_signInButton\n"
                              + "CODE\ntap verification_verifyButton\nwait 1\n").Split("> wait 1");

            Assert.Contains("textViewValue#1 TextView \"anna@example.nl\"", screens[1]);
            Assert.Contains("textViewValue TextView \"Anna\"", screens[2]);
            Assert.Contains("empty_state_title TextView \"You are not logged in\"", screens[3]);
            Assert.Contains("textViewValue TextView \"Anna\"", screens[4]);
            Assert.Contains("button#1 Button \"Sign out\"", screens[4]);
        }

        [Fact]
        public void AListMadeFromTheReportsStarHoldsTheCarUntilALongPressRemovesIt()
        {
            // The report's star adds the car to a new list named by the answer, and the list is
            // then opened from My Torraria, where a long press and ok remove the car.
            var screens = DeviceHost.Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap favImageBtn\npick recyclerView 0\nanswer Werk\n"
                              + "tap saveButton\nwait 1\nback\ntap tab_my_profile\nanswer ok\ntap headerContainerLayout#0\ntap tv_settings_cell_title\nwait 1\n"
                              + "hold mycarlist_recyclerView 0\nanswer ok\nwait 1\n").Split("> ");

            // These pieces are found by the command they start with; Single fails if that command
            // occurs twice in the script.
            Assert.Contains("[1] AddCarToFavouriteListListItem: \"Werk\"", screens.Single(s => s.StartsWith("answer Werk")));
            Assert.Contains("tv_settings_cell_sub_title TextView \"1 car\"", screens.Single(s => s.StartsWith("tap headerContainerLayout#0")));
            // First is used because several pieces start with "wait 1"; the wanted one is the one
            // showing the list fragment.
            var list = screens.First(s => s.StartsWith("wait 1") && s.Contains("CarListFragment"));
            Assert.Contains("[0] CarListItem: \"gz123k\" | \"Volkswagen - Golf\"", list);
            Assert.Contains("Remove GZ-123-K from the list?", screens.Single(s => s.StartsWith("hold")));
            Assert.Contains("mycarlist_recyclerView MvxRecyclerView items: 0", screens.Last());
        }

        [Fact]
        public void MyCarsRefusesAnInvalidPlateShowsTheApkDateOfAnAddedCarAndALongPressRemovesIt()
        {
            // XX is searched first and must be refused with an alert before the valid plate is
            // added and then removed by a long press.
            var screens = DeviceHost.Run("tap tab_my_cars\ntype main_search_plate_edittext XX\ntap bt_search\nanswer ok\n"
                              + "type main_search_plate_edittext HN-47-ZV\ntap bt_search\nwait 1\nhold recyclerView 0\nanswer ok\n").Split("> ");

            // Two pieces start with "tap bt_search", so the alert text picks out the invalid
            // search.
            Assert.Contains("!! Alert \"\": \"Invalid license plate\"", screens.Single(s => s.StartsWith("tap bt_search") && s.Contains("!! Alert")));
            Assert.Contains("\"Renault - Clio\" | \"Clio\" | \"APK date\" | \"01-06-2025\"", screens.Single(s => s.StartsWith("wait 1")));
            Assert.Contains("Remove HN-47-ZV from the list?", screens.Single(s => s.StartsWith("hold")));
            Assert.Contains("recyclerView MvxRecyclerView items: 0", screens.Last());
        }

        [Fact]
        public void MyTorrariaShowsEverySectionAndItsSettingsRowsChangeTheLanguageAndSendFeedback()
        {
            // Taps the twelve section headers, indexes 0 to 11, so the piece for
            // headerContainerLayout#11 shows every section open.
            var sections = string.Concat(Enumerable.Range(0, 12).Select(i => $"tap headerContainerLayout#{i}\n"));
            // The out overload also returns the backend's log, which is checked last for the
            // feedback it received.
            var screens = DeviceHost.Run("tap tab_my_profile\nanswer ok\n" + sections + "tap textViewKey#1\npick recyclerView 0\ntap saveButton\nwait 1\n"
                              + "tap button#13\ntype rating_feedbackEditText De app is prima\ntap rating_sendButton\nanswer ok\n", out var backendLog).Split("> ");

            var all = screens.Single(s => s.StartsWith("tap headerContainerLayout#11"));
            // Twelve titles, one for each header tapped.
            foreach (var title in new[] { "Favourites", "Credits", "Premium", "Odometer checks", "Market valuations", "Total cost of ownership", "Torraria+", "Custom reports", "Parking history", "Purchases", "My details", "Settings" })
                Assert.Contains($"TextView \"{title}\"", all);
            Assert.Contains("button#4 Button \"New market valuation\"", all);
            Assert.Contains("button#8 Button \"Create custom report\"", all);
            // The language list must offer Nederlands, and after a row is picked and saved the
            // settings row reads English (United Kingdom).
            Assert.Contains("[1] SetLanguageListItemModel: \"Nederlands\"", screens.Single(s => s.StartsWith("tap textViewKey#1")));
            Assert.Contains("textViewValue#1 TextView \"English (United Kingdom)\"", screens.Single(s => s.StartsWith("wait 1")));
            Assert.Contains("Thanks for your feedback", screens.Single(s => s.StartsWith("tap rating_sendButton")));
            // No stars are set on the rating screen, so the backend must log 0 stars together with
            // the typed text.
            Assert.Contains("[backend] feedback: 0 stars, De app is prima", backendLog);
        }
    }
}
