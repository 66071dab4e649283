using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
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
        public void OnboardingShowsFivePagesAndEnableNotificationsAsksTheDeviceWhenTheyAreOff()
        {
            var screens = Run("pick view_pager 1\npick view_pager 2\npick view_pager 4\npick view_pager 3\ntap onboarding_actionButton\nanswer ok\n", onboarded: false, notificationsOff: true).Split("> ");

            Assert.Contains("pages: [0] \"Car report onboarding\"* [1] \"Premium onboarding\" [2] \"My Torraria onboarding\" [3] \"Notifications\" [4] \"Parking onboarding\"", screens[1]);
            Assert.Contains("onboarding_title TextView \"Car report onboarding\"", screens[1]);
            var images = new[] { "car_report", "premium", "my_torraria", "parking", "notifications" };
            for (var i = 0; i < images.Length; i++) Assert.Contains($"onboarding_image ImageView image=@drawable/onboarding_{images[i]}\n", screens[i + 1]);
            Assert.Contains("onboarding_title TextView \"Notifications\"", screens[5]);
            Assert.Contains("onboarding_actionButton Button \"Enable notifications\"", screens[5]);
            Assert.Contains("!! Settings \"Notifications of com.lormeto.licenseplate\"", screens[6]);
            Assert.Contains("onboarding_actionButton Button [gone]", screens[6]);
        }

        [Fact]
        public void SignUpWithTheCodeFromTheBackendThenEditTheEmptyNameSignOutAndSignInAgain()
        {
            var screens = Run("tap tab_my_profile\nanswer ok\ntap headerContainerLayout#10\ntap button\npick signing_pager 1\n"
                              + "type account_signUp_emailAddressInputField anna@example.nl\ntap account_signUp_termsCheckBox\ntap account_signUp_signUpButton\n"
                              + "CODE\ntap verification_verifyButton\nwait 1\n"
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
            var screens = Run("type main_search_plate_edittext GZ-123-K\ntap bt_search\nwait 2\ntap favImageBtn\npick recyclerView 0\nanswer Werk\n"
                              + "tap saveButton\nwait 1\nback\ntap tab_my_profile\nanswer ok\ntap headerContainerLayout#0\ntap tv_settings_cell_title\nwait 1\n"
                              + "hold mycarlist_recyclerView 0\nanswer ok\nwait 1\n").Split("> ");

            Assert.Contains("[1] AddCarToFavouriteListListItem: \"Werk\"", screens.Single(s => s.StartsWith("answer Werk")));
            Assert.Contains("tv_settings_cell_sub_title TextView \"1 car\"", screens.Single(s => s.StartsWith("tap headerContainerLayout#0")));
            var list = screens.First(s => s.StartsWith("wait 1") && s.Contains("CarListFragment"));
            Assert.Contains("[0] CarListItem: \"gz123k\" | \"Volkswagen - Golf\"", list);
            Assert.Contains("Remove GZ-123-K from the list?", screens.Single(s => s.StartsWith("hold")));
            Assert.Contains("mycarlist_recyclerView MvxRecyclerView items: 0", screens.Last());
        }

        [Fact]
        public void MyCarsRefusesAnInvalidPlateShowsTheApkDateOfAnAddedCarAndALongPressRemovesIt()
        {
            var screens = Run("tap tab_my_cars\ntype main_search_plate_edittext XX\ntap bt_search\nanswer ok\n"
                              + "type main_search_plate_edittext HN-47-ZV\ntap bt_search\nwait 1\nhold recyclerView 0\nanswer ok\n").Split("> ");

            Assert.Contains("!! Alert \"\": \"Invalid license plate\"", screens.Single(s => s.StartsWith("tap bt_search") && s.Contains("!! Alert")));
            Assert.Contains("\"Renault - Clio\" | \"Clio\" | \"APK date\" | \"01-06-2025\"", screens.Single(s => s.StartsWith("wait 1")));
            Assert.Contains("Remove HN-47-ZV from the list?", screens.Single(s => s.StartsWith("hold")));
            Assert.Contains("recyclerView MvxRecyclerView items: 0", screens.Last());
        }

        [Fact]
        public void MyTorrariaShowsEverySectionAndItsSettingsRowsChangeTheLanguageAndSendFeedback()
        {
            var sections = string.Concat(Enumerable.Range(0, 12).Select(i => $"tap headerContainerLayout#{i}\n"));
            var screens = Run("tap tab_my_profile\nanswer ok\n" + sections + "tap textViewKey#1\npick recyclerView 0\ntap saveButton\nwait 1\n"
                              + "tap button#13\ntype rating_feedbackEditText De app is prima\ntap rating_sendButton\nanswer ok\n", out var backendLog).Split("> ");

            var all = screens.Single(s => s.StartsWith("tap headerContainerLayout#11"));
            foreach (var title in new[] { "Favourites", "Credits", "Premium", "Odometer checks", "Market valuations", "Total cost of ownership", "Torraria+", "Custom reports", "Parking history", "Purchases", "My details", "Settings" })
                Assert.Contains($"TextView \"{title}\"", all);
            Assert.Contains("button#4 Button \"New market valuation\"", all);
            Assert.Contains("button#8 Button \"Create custom report\"", all);
            Assert.Contains("[1] SetLanguageListItemModel: \"Nederlands\"", screens.Single(s => s.StartsWith("tap textViewKey#1")));
            Assert.Contains("textViewValue#1 TextView \"English (United Kingdom)\"", screens.Single(s => s.StartsWith("wait 1")));
            Assert.Contains("Thanks for your feedback", screens.Single(s => s.StartsWith("tap rating_sendButton")));
            Assert.Contains("[backend] feedback: 0 stars, De app is prima", backendLog);
        }

        internal static string Run(string actions, bool onboarded = true, bool notificationsOff = false) => Run(actions, out _, onboarded, notificationsOff);

        /// <summary>
        /// Starts the backend, then the app, and gives it the actions one a line; a line CODE types the next verification
        /// code the backend prints. Answers the screens, and the backend's output.
        /// </summary>
        private static string Run(string actions, out string backendLog, bool onboarded = true, bool notificationsOff = false)
        {
            var appData = Directory.CreateTempSubdirectory("torraria-account-").FullName;
            if (onboarded) File.WriteAllText(Path.Combine(appData, "preferences.json"), "{ \"OnBoardingCompleteCacheKey2\": \"True\" }");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var url = $"http://127.0.0.1:{port}";
            var log = new List<string>();
            var codes = new SemaphoreSlim(0);

            using var backend = Start("Torraria.Backend.dll", port.ToString());
            backend.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == null) return;
                lock (log) log.Add(e.Data);
                if (e.Data.Contains("verification code")) codes.Release();
            };
            backend.BeginOutputReadLine();
            try
            {
                for (var i = 0; ; i++)
                    try
                    {
                        using var probe = new TcpClient("127.0.0.1", port);
                        break;
                    }
                    catch (SocketException) when (i < 100)
                    {
                        Thread.Sleep(100);
                    }

                using var device = Start("Torraria.Device.dll", null, start =>
                {
                    start.Environment["TORRARIA_APP_DATA"] = appData;
                    start.Environment["TORRARIA_API_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_FUNCTIONS_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_STICKER_ORDER_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_PDF_BASE_URL"] = url;
                    if (notificationsOff) start.Environment["TORRARIA_DEVICE_NOTIFICATIONS"] = "off";
                });
                var output = device.StandardOutput.ReadToEndAsync();
                foreach (var line in actions.Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line != "CODE")
                    {
                        device.StandardInput.WriteLine(line);
                        continue;
                    }

                    Assert.True(codes.Wait(120_000), "The backend printed no verification code");
                    string code;
                    lock (log) code = Regex.Match(log.Last(l => l.Contains("verification code")), @"(\d+)$").Value;
                    device.StandardInput.WriteLine("type verification_verificationCodeEditText " + code);
                }

                device.StandardInput.Close();
                if (!device.WaitForExit(180_000))
                {
                    device.Kill(true);
                    throw new TimeoutException("The device stand-in did not end: " + output.Result);
                }

                lock (log) backendLog = string.Join("\n", log);
                return output.Result.Replace("\r\n", "\n");
            }
            finally
            {
                backend.Kill(true);
                backend.WaitForExit();
                Directory.Delete(appData, true);
            }
        }

        private static Process Start(string dll, string arguments, Action<ProcessStartInfo> setUp = null)
        {
            var start = new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, dll)} {arguments}".Trim())
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            setUp?.Invoke(start);
            var process = Process.Start(start);
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            return process;
        }
    }
}
