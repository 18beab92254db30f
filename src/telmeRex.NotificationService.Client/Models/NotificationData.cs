/*
 * Holds one optional payload per transport plus attachments; the builder leaves unused channels
 * null and derives the request's transport flags from which payloads are set.
 */
using System.Collections.ObjectModel;

namespace telmeRex.NotificationService.Client.Models
{
    public class NotificationData
    {
        public EmailData Email { get; set; }
        public PushData Push { get; set; }
        public SmsData Sms { get; set; }
        public TelegramData TelegramBot { get; set; }
        public CallData Call { get; set; }
        public Collection<NotificationAttachment> Attachments { get; set; }
    }
}
