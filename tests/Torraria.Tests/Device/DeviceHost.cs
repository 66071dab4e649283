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
    /// Runs the app from its launcher on the device stand-in against the backend stand-in, both their own processes as
    /// stubs/Device/start.sh runs them.
    /// </summary>
    internal static class DeviceHost
    {
        /// <summary>A new user signs up from My Torraria with the code the backend printed.</summary>
        public const string SignUp = "tap tab_my_profile\nanswer ok\ntap headerContainerLayout#10\ntap button\npick signing_pager 1\n"
                                     + "type account_signUp_emailAddressInputField anna@example.nl\ntap account_signUp_termsCheckBox\ntap account_signUp_signUpButton\n"
                                     + "CODE\ntap verification_verifyButton\nwait 1\n";

        /// <summary>
        /// Same as the overload below, with the backend's output thrown away.
        /// </summary>
        public static string Run(string actions, bool onboarded = true, bool notificationsOff = false, string appData = null)
            => Run(actions, out _, onboarded, notificationsOff, appData);

        /// <summary>
        /// Starts the backend, then the app (in the given data folder, else a new one with the onboarding done unless told
        /// otherwise), and gives it the actions one a line; a line CODE types the next verification code the backend prints.
        /// Answers the screens, and the backend's output.
        /// </summary>
        public static string Run(string actions, out string backendLog, bool onboarded = true, bool notificationsOff = false, string appData = null)
        {
            // Only a folder created here is deleted at the end; a folder the caller passes in is
            // left in place for later runs.
            var ownData = appData == null;
            appData ??= Directory.CreateTempSubdirectory("torraria-device-").FullName;
            // Overwrites any existing preferences.json in the folder, including one in a folder
            // the caller supplied.
            if (onboarded) File.WriteAllText(Path.Combine(appData, "preferences.json"), $"{{ \"{Torraria.Settings.Config.IsOnBoardingCompleteCacheKey}\": \"True\" }}");
            // Port 0 lets the OS pick a free port; the listener is stopped right away so the
            // backend can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var url = $"http://127.0.0.1:{port}";
            var log = new List<string>();
            // Counts code lines that have been printed but not yet used; it starts at zero, so the
            // first CODE blocks until a code appears.
            var codes = new SemaphoreSlim(0);

            using var backend = Start("Torraria.Backend.dll", port.ToString());
            // The handler runs on a background thread while the test thread reads the log, so
            // every access to the log takes the lock; null data marks the end of the stream.
            backend.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == null) return;
                lock (log) log.Add(e.Data);
                if (e.Data.Contains("verification code")) codes.Release();
            };
            backend.BeginOutputReadLine();
            try
            {
                // Up to 100 failed connects are retried 100 ms apart, about ten seconds in all; on
                // the 101st failure the filter no longer matches and the SocketException escapes.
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

                // The device gets no arguments; the environment is set before launch so the child
                // sees it, and every base URL points at the one backend.
                using var device = Start("Torraria.Device.dll", null, start =>
                {
                    start.Environment["TORRARIA_APP_DATA"] = appData;
                    start.Environment["TORRARIA_DEVICE_LIST_ITEMS"] = "100";
                    start.Environment["TORRARIA_API_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_FUNCTIONS_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_STICKER_ORDER_BASE_URL"] = url + "/api/";
                    start.Environment["TORRARIA_PDF_BASE_URL"] = url;
                    start.Environment["CLOUDINARY_UPLOAD_URL"] = url + "/v1_1/test/image/upload";
                    start.Environment["TORRARIA_GEOCODER_URL"] = url + "/geocode";
                    start.Environment["TORRARIA_FCM_URL"] = url + "/fcm/messages";
                    start.Environment["FIREBASE_REMOTE_CONFIG_URL"] = url;
                    if (notificationsOff) start.Environment["TORRARIA_DEVICE_NOTIFICATIONS"] = "off";
                });
                // Reading starts before any input is written, so the device can't stall on a full
                // output pipe; the task completes when the device closes its output.
                var output = device.StandardOutput.ReadToEndAsync();
                // Empty entries are dropped, so the trailing newline in SignUp adds no blank
                // action.
                foreach (var line in actions.Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line != "CODE")
                    {
                        device.StandardInput.WriteLine(line);
                        continue;
                    }

                    // Waits up to two minutes for one unused code line and fails the test if none
                    // comes.
                    Assert.True(codes.Wait(120_000), "The backend printed no verification code");
                    string code;
                    // Takes the last code line and the digits that end it, so a line ending in
                    // "code 123456" types 123456; if several codes are waiting, the newest is
                    // used.
                    lock (log) code = Regex.Match(log.Last(l => l.Contains("verification code")), @"(\d+)$").Value;
                    device.StandardInput.WriteLine("type verification_verificationCodeEditText " + code);
                }

                // Closing input tells the device that the actions are over, and it is expected to
                // exit on its own.
                device.StandardInput.Close();
                if (!device.WaitForExit(180_000))
                {
                    // Kills the whole process tree; the exception message then waits for and
                    // includes everything the device printed.
                    device.Kill(true);
                    throw new TimeoutException("The device stand-in did not end: " + output.Result);
                }

                lock (log) backendLog = string.Join("\n", log);
                // Line endings are normalised so callers can compare against "\n" text.
                return output.Result.Replace("\r\n", "\n");
            }
            finally
            {
                backend.Kill(true);
                // Waits for the backend to exit before the folder is deleted.
                backend.WaitForExit();
                if (ownData) Directory.Delete(appData, true);
            }
        }

        private static Process Start(string dll, string arguments, Action<ProcessStartInfo> setUp = null)
        {
            // The DLL is resolved next to the test assembly; Trim drops the trailing space left
            // when arguments is null.
            var start = new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, dll)} {arguments}".Trim())
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Lets the caller change the start info, such as the environment, before launch.
            setUp?.Invoke(start);
            var process = Process.Start(start);
            // Standard error is read and discarded, so that pipe is drained and can't fill up and
            // block the child.
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            return process;
        }
    }
}
