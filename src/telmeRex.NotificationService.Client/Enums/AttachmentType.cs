/*
 * Kinds an attachment file can be marked as.
 */
namespace telmeRex.NotificationService.Client.Enums
{
    public enum AttachmentType
    {
        File = 0,
        Image = 1
    }
}
