/*
 * Call transport payload with init-only properties, so its values are fixed at creation; the start
 * and finish dates are kept as strings.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public class CallData : ISpecificTransportData
    {
        public string PhoneNumber { get; init; }
        public string CallJobToken { get; init; }
        public string StartDate { get; init; }
        public string FinishDate { get; init; }
        public int MaxAttempts { get; init; }
    }
}
