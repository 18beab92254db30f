/*
 * Client contract with a single operation that submits a built SendNotificationRequest and returns
 * the platform's ApiResult wrapping a boolean.
 */
using System.Threading;
using System.Threading.Tasks;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.ServicePlatform.Models;

namespace telmeRex.NotificationService.Client
{
    public interface INotificationServiceClient
    {
        Task<ApiResult<bool>> SendNotificationAsync(SendNotificationRequest request, CancellationToken token);
    }
}
