/*
 * Message contract pairing a notification id with a transport value, a transport-specific payload
 * and attachment descriptors that carry the file name and type but no content bytes.
 */
using System;
using System.Collections.ObjectModel;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.NotificationService.Client.Models;

namespace telmeRex.NotificationService.Client.Contracts.Messaging
{
    public class NotificationWaitingForSendMessage
    {
        public Guid NotificationId { get; set; }
        public Transport Transport { get; set; }
        public ISpecificTransportData Data { get; set; }
        public Collection<NotificationAttachmentReduced> Attachments { get; set; }
    }
}
