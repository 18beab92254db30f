/*
 * Attachment with its raw bytes, file name and type; the content and name default to empty values,
 * not null.
 */
using telmeRex.NotificationService.Client.Enums;

namespace telmeRex.NotificationService.Client.Models
{
    public class NotificationAttachment
    {
        public byte[] Content { get; set; } = [];
        public string FileName { get; set; } = string.Empty;
        public AttachmentType AttachType { get; set; }
    }
}
