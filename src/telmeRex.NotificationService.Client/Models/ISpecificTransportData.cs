/*
 * Declares an empty interface that asks nothing of the types implementing it.
 */
namespace telmeRex.NotificationService.Client.Models
{
    public interface ISpecificTransportData
    {
    }
}
