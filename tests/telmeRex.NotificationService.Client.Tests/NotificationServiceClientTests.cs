/*
 * Tests the client against a fake handler that records the outgoing method, URI and body and
 * answers with a fixed status and JSON result, so no network is touched. One test covers success
 * and the request's wire format. The other checks that a failure status reaches the caller as
 * ApiException carrying the service's error text.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.NotificationService.Client.Exceptions;
using telmeRex.NotificationService.Client.Models;
using telmeRex.ServicePlatform.Models;
using Xunit;

namespace telmeRex.NotificationService.Client.Tests
{
    public class NotificationServiceClientTests
    {
        /// <summary>
        /// This is an immediate, sourceless, email-only request that both tests share. Neither test
        /// changes it.
        /// </summary>
        private static readonly SendNotificationRequest _request = SendNotificationRequest.GetBuilder()
            .Immediate().WithNoSource().WithEmail(new EmailData { RecipientAddress = "user@example.com" }).Build();

        [Fact]
        public async Task PostsRequestAndReturnsAnsweredResult()
        {
            var handler = new RecordingHandler(HttpStatusCode.OK, new ApiResult<bool> { Value = true });
            var client = new NotificationServiceClient(new HttpClient(handler) { BaseAddress = new Uri("http://service.test/") });

            var result = await client.SendNotificationAsync(_request, CancellationToken.None);

            Assert.True(result.Value);
            Assert.Equal(HttpMethod.Post, handler.Method);
            // The base ends in a slash, so the relative route is appended to it instead of
            // replacing a segment.
            Assert.Equal("http://service.test/api/notifications/send", handler.Uri.ToString());
            // Web options match the camelCase, case-insensitive defaults that PostAsJsonAsync
            // writes with, so the body round-trips.
            var sent = JsonSerializer.Deserialize<SendNotificationRequest>(handler.Body, JsonSerializerOptions.Web);
            // The builder derives Transport from the single WithEmail call.
            Assert.Equal(Transport.Email, sent.Transport);
            Assert.Equal("user@example.com", sent.Data.Email.RecipientAddress);
        }

        [Fact]
        public async Task ThrowsApiExceptionOnFailureStatus()
        {
            // A failure status still carries a JSON body, and the client reads it before throwing.
            var handler = new RecordingHandler(HttpStatusCode.BadRequest, new ApiResult<bool> { Error = "No transport provided" });
            var client = new NotificationServiceClient(new HttpClient(handler) { BaseAddress = new Uri("http://service.test/") });

            var exception = await Assert.ThrowsAsync<ApiException<bool>>(
                () => client.SendNotificationAsync(_request, CancellationToken.None));

            Assert.Equal("No transport provided", exception.ApiResult.Error);
        }

        /// <summary>
        /// Every call answers with the same captured status and answer object.
        /// </summary>
        private class RecordingHandler(HttpStatusCode status, ApiResult<bool> answer) : HttpMessageHandler
        {
            public HttpMethod Method { get; private set; }
            public Uri Uri { get; private set; }
            public string Body { get; private set; }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                Method = request.Method;
                Uri = request.RequestUri;
                // The body is kept as a string so the test can deserialize it after the call
                // returns.
                Body = await request.Content.ReadAsStringAsync(token);
                // JsonContent sets a JSON content type, so the client's ReadFromJsonAsync accepts
                // the reply.
                return new HttpResponseMessage(status) { Content = JsonContent.Create(answer) };
            }
        }
    }
}
