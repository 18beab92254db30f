/*
 * Exception that carries the failed ApiResult, so callers can inspect the response behind a failed
 * HTTP request.
 */
using System;
using telmeRex.ServicePlatform.Models;

namespace telmeRex.NotificationService.Client.Exceptions;

public class ApiException<T>(ApiResult<T> result) : Exception("Failed to perform a http request")
{
    public ApiResult<T> ApiResult { get; } = result;
}
