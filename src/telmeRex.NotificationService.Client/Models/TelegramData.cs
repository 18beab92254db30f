/*
 * Telegram payload with a token, chat id, message text and a collection of link buttons; all of
 * its properties stay settable after creation.
 */
using System.Collections.ObjectModel;

namespace telmeRex.NotificationService.Client.Models
{
    public class TelegramData : ISpecificTransportData
    {
        public string Token { get; set; }
        public string Message { get; set; }
        public string ChatId { get; set; }
        public Collection<ButtonData> Buttons { get; set; }
    }
}
