/*
 * SMS transport payload with init-only phone number, text and sender.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public class SmsData : ISpecificTransportData
    {
        public string PhoneNumber { get; init; }
        public string Text { get; init; }
        public string Sender { get; init; }
    }
}
