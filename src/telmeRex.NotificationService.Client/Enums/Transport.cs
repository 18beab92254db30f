/*
 * Bit flags naming delivery channels; the builder ORs several together, so one request can target
 * many channels.
 */
using System;

namespace telmeRex.NotificationService.Client.Enums
{
    [Flags]
    public enum Transport
    {
        None = 0,
        Sms = 1,
        Email = 2,
        Push = 4,
        Call = 8,
        TelegramBot = 16
    }
}
