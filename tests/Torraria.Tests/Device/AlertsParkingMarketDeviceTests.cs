/*
 * Scripts notification, news, push, parking, car market and deep-link sessions through
 * DeviceHost.Run and checks pieces of the returned transcript. Most tests split on the command
 * after which the screen of interest appears. Piece 0 is then everything before that command, and
 * later pieces hold what followed. Some pieces are split again on a later command so that only
 * what came after it is checked. Two tests also read the backend log through the out overload.
 */
using Xunit;

namespace Torraria.Tests.Device
{
    /// <summary>
    /// Notifications, news, push, parking, Automarkt and links into the app, from the launcher on the device stand-in
    /// against the backend stand-in (DeviceHost.Run: onboarding done, both their own processes).
    /// </summary>
    public class AlertsParkingMarketDeviceTests
    {
        [Fact]
        public void AnApkCarInMyCarsMakesANotificationThatOpensItsReportAndIsMarkedRead()
        {
            // The car is added to My cars first so that its expired APK creates a notification;
            // after the report is opened, the alerts tab is visited again.
            var screens = DeviceHost.Run("tap tab_my_cars\ntype main_search_plate_edittext HN-47-ZV\ntap bt_search\nwait 2\ntap tab_alerts\nwait 1\n"
                                                   + "pick notifications_list 0\nwait 2\nback\ntap tab_alerts\nwait 1\n").Split("> pick notifications_list 0");

            Assert.Contains("[0] NotificationCell: \"APK verlopen\" | \"De APK van je Renault Clio verliep op 1-6-2025.\"", screens[0]);
            Assert.Contains("notification_unread_dot View\n", screens[0]);
            Assert.Contains("# CarReportFragment (CarReportViewModel)", screens[1]);
            // Only the part after the second visit to alerts is checked, where the unread dot must
            // be gone.
            var after = screens[1].Split("> tap tab_alerts")[1];
            Assert.Contains("notification_unread_dot View [gone]", after);
            Assert.Contains("notificationBadgeTextView TextView \"3\"", after);
        }

        [Fact]
        public void TheNewsShowsTheArticlesForTheLanguageAndPlatformAndAnAppLinkOpensItsView()
        {
            // Split on "> tap", piece 1 runs from opening alerts through picking the news tab and
            // loading it, piece 2 follows the website button and piece 3 follows the app button.
            var screens = DeviceHost.Run("tap tab_alerts\npick alerts_tabs 1\nwait 1\ntap news_website_button#0\ntap news_app_button#2\n").Split("> tap");

            Assert.Contains("news_list MvxRecyclerView items: 3", screens[1]);
            Assert.Contains("[0] NewsArticleListItem: \"NIEUW\" | \"Nieuw: de kilometercheck\"", screens[1]);
            // An article mentioning widgets must be filtered out of this list.
            Assert.DoesNotContain("widgets", screens[1]);
            Assert.Matches(@"news_offer_ends TextView ""\d{3,}:\d\d:\d\d""", screens[1]); // ends in 2030: the hours run past a day
            // Article 0's website button opens the browser, while article 2's app button opens the
            // language dialog inside the app.
            Assert.Contains("Browser: \"https://www.torraria.example/kilometercheck\"", screens[2]);
            Assert.Contains("## dialog SetLanguageFragment (SetLanguageViewModel)", screens[3]);
        }

        [Fact]
        public void FollowingAVehicleSendsItsAlertAsAPushAndItsTrayEntryOpensTheReport()
        {
            // After following advert 9, home leaves the app and push delivers a push message, so
            // tray 0 reopens the app from its notification tray entry.
            var screens = DeviceHost.Run("tap tab_automarkt\nwait 2\ntap advert_follow_button#9\nwait 1\nhome\npush\ntray 0\nwait 2\n")
                .Split("> tray 0");

            Assert.Contains("Tray [0]: \"Volkswagen Golf (GZ123K)\" \"Je volgt dit voertuig.", screens[1]);
            Assert.Contains("# CarReportFragment (CarReportViewModel)", screens[1]);
        }

        [Fact]
        public void GoToParkingShowsTheSpotsAroundTheDefaultLocationAndAnAddressSearchOrSuggestionFindsOne()
        {
            // Reaches parking from My Torraria's section 8 and answers the two prompts cancel,
            // then ok. It then searches a typed address, taps a marker and picks an autocomplete
            // suggestion, each of which sets the address label.
            var screens = DeviceHost.Run("tap tab_my_profile\nanswer ok\nwait 1\ntap headerContainerLayout#8\ntap button#0\nwait 1\nanswer cancel\nwait 1\nanswer ok\n"
                                                   + "type parking_autocomplete_address_fragment Neude Utrecht\ntap parking_search_address_button\nwait 1\nmarker 2\n"
                                                   + "type parking_autocomplete_address_fragment Witte\nwait 1\npick parking_search_predictions 0\n")
                .Split("> type parking_autocomplete_address_fragment");

            Assert.Contains("# ParkingFragment (ParkingViewModel)", screens[0]);
            // Piece 0 runs up to the first typed address, so the map there holds only the two
            // markers around the default location.
            Assert.Contains("parking_map ParkingMapView markers: [0] (52.3781, 4.9003) [1] (52.3773, 4.8972)\n", screens[0]);
            Assert.Contains("[2] (52.0907, 5.1214)", screens[1]);
            // The label is checked only after marker 2, the spot added by the Neude search, has
            // been tapped.
            Assert.Contains("addressLabel TextView \"Neude - 11, Utrecht\"", screens[1].Split("> marker 2")[1]);
            Assert.Contains("[0] ParkingSearchPredictionListItem: \"Wittevrouwenstraat 5, Utrecht\"", screens[2]);
            Assert.Contains("addressLabel TextView \"Wittevrouwenstraat - 5, Utrecht\"", screens[2].Split("> pick")[1]);
        }

        [Fact]
        public void TheMandatePagesReturnLinkClosesTheMandateDialogWithThePendingStatus()
        {
            // A signed-up account picks a spot, finds the plate and creates a mandate; the open
            // command then delivers the page's return link with status pending as a deep link.
            var screens = DeviceHost.Run(DeviceHost.SignUp + "tap headerContainerLayout#8\ntap button#0\nwait 1\nanswer cancel\nwait 1\nanswer ok\n"
                                                                + "marker 0\ntap widthNoParking\nanswer ok\ntype numberPlateEditText GZ-123-K\ntap findLicensePlateButton\nwait 2\n"
                                                                + "tap mandate_accept_terms\ntap mandate_create_button\nwait 1\nopen torraria://torraria.example/parkingaccount?status=pending\nwait 3\n")
                .Split("> wait 3");

            Assert.Contains("link: torraria://torraria.example/parkingaccount?status=pending", screens[0]);
            // The dialog must be showing after create and before the link, and it must be gone in
            // the piece after "wait 3".
            Assert.Contains("## dialog ParkingSetupMandateDialogFragment", screens[0].Split("> tap mandate_create_button")[1]);
            Assert.DoesNotContain("ParkingSetupMandateDialogFragment", screens[1]);
            Assert.Contains("widthParking ImageButton [gone]", screens[1]);
        }

        [Fact]
        public void AutomarktPagesFiltersByFuelAndAnAdvertEmailsItsSeller()
        {
            // Split on "> ", the indexes asserted below follow the command order, so they all
            // shift if a command is added; the item count goes from 10 to 14 once the list is
            // scrolled.
            var screens = DeviceHost.Run("tap tab_automarkt\nwait 2\nscroll recyclerView\nwait 1\npick recyclerView 9\nwait 1\ntap advert_email_button\n"
                                                   + "type input_field#0 jan@example.nl\ntype input_field#1 0612345678\ntype input_field#1\ntap send_email_button\nwait 1\n"
                                                   + "back\ntap tab_automarkt\ntap automarkt_filter_button\nwait 1\ntap layoutFilterOption#4\nwait 1\ntap filter_search_button\nwait 1\n"
                                                   + "tap tab_automarkt\n", out var backendLog).Split("> ");

            Assert.Contains("recyclerView MvxRecyclerView items: 10", screens[2]);
            Assert.Contains("recyclerView MvxRecyclerView items: 14", screens[4]);
            Assert.Contains("advert_make_model TextView \"Volkswagen Golf\"", screens[6]);
            Assert.Contains("emailHighlightInputTextFieldView", screens[8]);
            Assert.Contains("Toast: \"Email has been sent\"", screens[12]);
            Assert.DoesNotContain("0612345678", backendLog); // the phone number was typed, then cleared
            Assert.Contains("filter_results_count TextView \"3\"", screens[19]);
            Assert.Contains("automarkt_adverts_count TextView \"3\"", screens[22]);
        }

        [Fact]
        public void ACarReportLinkOpensThatReport()
        {
            // The deep link carries the plate in lower case without dashes and must open that
            // car's report.
            var screen = DeviceHost.Run("open torraria://torraria.example/kenteken/hn47zv\nwait 2\n").Split("> wait 2")[1];

            Assert.Contains("# CarReportFragment (CarReportViewModel)", screen);
            Assert.Contains("\"Renault\"", screen);
        }
    }
}
