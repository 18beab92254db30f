/*
 * Builds one immediate notification for a fixed order source, carrying both email and SMS content.
 * It posts the notification through the client to the service whose address is the first
 * command-line argument, then prints the value the service returns.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using telmeRex.NotificationService.Client;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Models;

namespace SendNotification
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var request = SendNotificationRequest.GetBuilder()
                .Immediate()
                .From(new NotificationSource { Service = "shop", Type = "order", Id = "42" })
                .WithEmail(new EmailData { RecipientAddress = "user@example.com", Subject = "Order 42", TextContent = "Your order has shipped." })
                .WithSms(new SmsData { PhoneNumber = "+15550100", Text = "Your order has shipped." })
                .Build();

            // The first argument must be an absolute URI, and running with no arguments throws on
            // the index. The client's relative route is resolved against this base, so a base that
            // has a path needs a trailing slash to keep its last segment.
            using var httpClient = new HttpClient { BaseAddress = new Uri(args[0]) };
            var client = new NotificationServiceClient(httpClient);
            // A non-success status throws ApiException here rather than returning a result.
            var result = await client.SendNotificationAsync(request, CancellationToken.None);
            Console.WriteLine(result.Value);
        }
    }
}
