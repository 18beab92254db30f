/*
 * Posts a send request as JSON to a fixed relative route on a caller-supplied HttpClient and reads
 * back an ApiResult<bool>. A non-success status becomes an ApiException that carries the parsed
 * body, so callers see the service's error. The HttpClient needs a BaseAddress because the route
 * is relative.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Exceptions;
using telmeRex.ServicePlatform.Models;

namespace telmeRex.NotificationService.Client
{
    public class NotificationServiceClient : INotificationServiceClient
    {
        private const string SendNotificationRoute = "api/notifications/send";

        private readonly HttpClient _httpClient;

        public NotificationServiceClient(HttpClient httpClient)
        {
            // The client is kept and never disposed here, so the caller owns its lifetime.
            _httpClient = httpClient;
        }

        public async Task<ApiResult<bool>> SendNotificationAsync(SendNotificationRequest request, CancellationToken token)
        {
            using var response = await _httpClient.PostAsJsonAsync(SendNotificationRoute, request, token);
            // The body is read before the status check so that a failure can still hand the
            // service's result to the exception. A failure body that is not JSON throws from this
            // call instead of becoming ApiException.
            var result = await response.Content.ReadFromJsonAsync<ApiResult<bool>>(token);
            if (!response.IsSuccessStatusCode)
            {
                throw new ApiException<bool>(result);
            }

            return result;
        }
    }
}
