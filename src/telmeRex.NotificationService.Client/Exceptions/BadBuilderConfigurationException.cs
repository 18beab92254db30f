/*
 * Thrown by the request builder when a step is repeated, conflicts with another step, is missing,
 * or is given a past date.
 */
using System;

namespace telmeRex.NotificationService.Client.Exceptions
{
    public class BadBuilderConfigurationException : Exception
    {
        public BadBuilderConfigurationException(string message) : base(message)
        { }
    }
}
