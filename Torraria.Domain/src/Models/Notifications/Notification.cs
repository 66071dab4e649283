/*
 * Holds one notification as plain settable properties with no logic: its id and type, its title
 * and message text, a button link, when it was sent, whether it was read or seen, and the plate it
 * concerns.
 */
using System;

namespace Torraria.Domain.Models.Notifications
{
    /// <summary>
    /// A notification in the user's notification list.
    /// </summary>
    public class Notification
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string ButtonUrl { get; set; }

        public DateTime DateSent { get; set; }

        public bool IsRead { get; set; }

        public bool IsSeen { get; set; }

        public string LicensePlateNumber { get; set; }
    }
}
