/*
 * Email transport payload with sender and recipient addresses and display aliases, a subject, and
 * both HTML and plain-text bodies; all of its properties can be set after creation.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public class EmailData : ISpecificTransportData
    {
        public string RecipientAddress { get; set; }
        public string RecipientAlias { get; set; }
        public string SenderAddress { get; set; }
        public string SenderAlias { get; set; }
        public string Subject { get; set; }
        public string HtmlContent { get; set; }
        public string TextContent { get; set; }
    }
}
