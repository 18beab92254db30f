/*
 * Request sent to the notification service, holding an optional send date, combined transport
 * flags, per-transport payloads and a source. GetBuilder is the entry point to the staged builder,
 * whose constructor is internal.
 */
using System;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.NotificationService.Client.Helpers;
using telmeRex.NotificationService.Client.Models;

namespace telmeRex.NotificationService.Client.Contracts.Requests
{
    public class SendNotificationRequest
    {
        /// <summary>
        /// Null when the builder was configured with Immediate; SendAt is the only path that fills
        /// it.
        /// </summary>
        public DateTime? Date { get; set; }
        public Transport Transport { get; set; }
        public NotificationData Data { get; set; }
        public NotificationSource Source { get; set; }

        public static ISendNotificationRequestBuilder GetBuilder()
        {
            return new SendNotificationRequestBuilder();
        }
    }
}
