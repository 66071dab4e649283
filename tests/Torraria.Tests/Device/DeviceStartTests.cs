using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Torraria.Tests.Device
{
    /// <summary>
    /// The app started from its launcher on the device stand-in (stubs/Device, run as its own process), as a user
    /// would on a phone. Its servers are a closed port on 127.0.0.1, so the app runs on its own offline handling.
    /// </summary>
    public class DeviceStartTests
    {
        [Fact]
        public void FirstStartShowsOnboardingThenTheTabsAndALaterStartGoesStraightToTheTabs()
        {
            var appData = Directory.CreateTempSubdirectory("torraria-device-").FullName;
            try
            {
                var first = Run(appData, "tap close_onboarding_button\n").Split("> tap close_onboarding_button");
                Assert.Contains("== MainActivity (MainViewModel)", first[0]);
                Assert.Contains("# OnBoardingFragment (OnBoardingViewModel)", first[0]);
                Assert.DoesNotContain("TabsRootFragment", first[0]);
                Assert.Contains("# TabsRootFragment (TabsRootViewModel)", first[1]);
                Assert.Contains("# CarSearchFragment (CarSearchViewModel)", first[1]);
                Assert.Contains("tab_torraria \"Search\"*", first[1]);

                var later = Run(appData, "");
                Assert.Contains("# TabsRootFragment (TabsRootViewModel)", later);
                Assert.DoesNotContain("OnBoardingFragment", later);
            }
            finally
            {
                Directory.Delete(appData, true);
            }
        }

        private static string Run(string appData, string actions)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closed = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();

            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Torraria.Device.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.Environment["TORRARIA_APP_DATA"] = appData;
            start.Environment["TORRARIA_API_BASE_URL"] = closed + "/api/";
            start.Environment["TORRARIA_FUNCTIONS_BASE_URL"] = closed + "/api/";
            start.Environment["TORRARIA_STICKER_ORDER_BASE_URL"] = closed + "/api/";
            start.Environment["TORRARIA_PDF_BASE_URL"] = closed;
            start.Environment["CLOUDINARY_UPLOAD_URL"] = closed + "/v1_1/test/image/upload";
            using var device = Process.Start(start);
            device.ErrorDataReceived += (sender, e) => { };
            device.BeginErrorReadLine();
            device.StandardInput.Write(actions);
            device.StandardInput.Close();
            var output = device.StandardOutput.ReadToEndAsync();
            if (!device.WaitForExit(120_000))
            {
                device.Kill(true);
                throw new TimeoutException("The device stand-in did not end: " + output.Result);
            }

            Assert.Equal(0, device.ExitCode);
            return output.Result;
        }
    }
}
