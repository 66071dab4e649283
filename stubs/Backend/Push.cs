// Stand-in for the app's backend (see Program.cs): the push side. The Azure Notification Hub and FCM cannot be had,
// so a push the backend sends to a device (registered with /api/RegisterAzureNotificationHubDevice, not disabled)
// waits here until the device stand-in fetches it by its FCM token (GET /fcm/messages?to=<token>) and delivers it
// to the app as Firebase would. Following a vehicle sends that vehicle's alert.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Torraria.Backend
{
    static partial class Program
    {
        /// <summary>A standard push (the app's StandardPushNotification) to the device, with the tray entry's text.</summary>
        static void SendPush(Device device, string title, string body, string plate = null)
        {
            if (device.Push == null || device.PushDisabled) return;
            device.Pushes.Add(new Dictionary<string, string>
            {
                ["standard_notification"] = JsonConvert.SerializeObject(new
                {
                    title, body, license_plate_number = plate, navigate_to_page_on_click = "", empty_cache_key_list = "[]", empty_preferences_cache_key_list = "[]"
                }),
                ["android_notification"] = JsonConvert.SerializeObject(new { title, body })
            });
        }

        static void MapPush(Action<string, string, Func<Call, object>> On)
        {
            On("GET", "/fcm/messages", c =>
            {
                var messages = c.S.Devices.Values.Where(d => d.Push?.PushChannel == c.Q("to")).SelectMany(d => d.Pushes).ToList();
                foreach (var device in c.S.Devices.Values.Where(d => d.Push?.PushChannel == c.Q("to"))) device.Pushes.Clear();
                return messages;
            });
        }
    }
}
