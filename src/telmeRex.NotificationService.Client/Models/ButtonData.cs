/*
 * Label and link for one button attached to a Telegram message.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public class ButtonData
    {
        public string Url { get; set; }
        public string Text { get; set; }
    }
}
