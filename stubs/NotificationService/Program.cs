// Stand-in for the telmeRex notification service: it prints each send request it takes and sends nothing anywhere.
using System;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.ServicePlatform.Models;

namespace NotificationService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var app = WebApplication.Create(args);
            app.MapPost("/api/notifications/send", (SendNotificationRequest request) =>
            {
                Console.WriteLine(JsonSerializer.Serialize(request));
                if (request.Transport == Transport.None)
                {
                    return Results.BadRequest(new ApiResult<bool> { Error = "No transport provided" });
                }

                return Results.Ok(new ApiResult<bool> { Value = true });
            });
            app.Run();
        }
    }
}
