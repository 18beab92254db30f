/*
 * Identifies where a notification comes from, using service, type and id strings.
 */
using System;

namespace telmeRex.NotificationService.Client.Models
{
    public class NotificationSource
    {
        public string Service { get; set; }
        public string Type { get; set; }
        public string Id { get; set; }
    }
}
