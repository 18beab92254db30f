/*
 * Push transport payload with init-only title, body and token.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public class PushData : ISpecificTransportData
    {
        public string Body { get; init; }
        public string Title { get; init; }
        public string Token { get; init; }
    }
}
