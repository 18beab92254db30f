/*
 * Staged builder interfaces that fix the order of request construction: optional attachments, then
 * timing with Immediate or SendAt, then a source choice, then one or more transports before Build.
 * Each method returns the next stage's interface, so Build can be reached only after timing and
 * source have been chosen. One class implements all three stages.
 */
using System;
using System.Collections.ObjectModel;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Models;

namespace telmeRex.NotificationService.Client.Helpers
{
    public interface ISendNotificationRequestBuilder
    { 
        /// <summary>
        /// Returns the same stage, so attachments can be set only before the timing choice is made.
        /// </summary>
        ISendNotificationRequestBuilder WithAttachments(Collection<NotificationAttachment> attachments);
        ISendNotificationSourceBuilder Immediate();
        ISendNotificationSourceBuilder SendAt(DateTime date);
    }

    public interface ISendNotificationSourceBuilder
    {
        ISendNotificationTransportDataBuilder From(NotificationSource source);
        ISendNotificationTransportDataBuilder WithNoSource();
    }

    public interface ISendNotificationTransportDataBuilder
    {
        ISendNotificationTransportDataBuilder WithCall(CallData transportData);

        ISendNotificationTransportDataBuilder WithSms(SmsData transportData);

        ISendNotificationTransportDataBuilder WithPush(PushData transportData);

        ISendNotificationTransportDataBuilder WithTelegramBotMessage(TelegramData transportData);

        ISendNotificationTransportDataBuilder WithEmail(EmailData transportData);

        SendNotificationRequest Build();
    }
}
