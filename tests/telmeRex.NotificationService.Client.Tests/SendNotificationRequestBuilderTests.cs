/*
 * Tests the fluent builder of SendNotificationRequest. One test builds a scheduled request with
 * every part and an immediate request, then checks that each field comes from the matching call.
 * The other test lists the configurations that must throw BadBuilderConfigurationException: timing
 * chosen twice in either order, a past date, one transport added twice, and Build with no
 * transport.
 */
using System;
using System.Collections.ObjectModel;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.NotificationService.Client.Exceptions;
using telmeRex.NotificationService.Client.Helpers;
using telmeRex.NotificationService.Client.Models;
using Xunit;

namespace telmeRex.NotificationService.Client.Tests
{
    public class SendNotificationRequestBuilderTests
    {
        [Fact]
        public void BuildsScheduledAndImmediateRequests()
        {
            // The date is an hour ahead so SendAt accepts it; a past date is rejected further
            // down.
            var date = DateTime.UtcNow.AddHours(1);
            var source = new NotificationSource { Service = "shop", Type = "order", Id = "42" };
            var email = new EmailData { RecipientAddress = "user@example.com" };
            var sms = new SmsData { PhoneNumber = "+15550100" };
            var attachments = new Collection<NotificationAttachment> { new NotificationAttachment { FileName = "a.txt" } };

            var request = SendNotificationRequest.GetBuilder()
                .WithAttachments(attachments).SendAt(date).From(source).WithEmail(email).WithSms(sms).Build();

            Assert.Equal(date, request.Date);
            // Each transport call adds its own flag, so email plus SMS gives Email | Sms.
            Assert.Equal(Transport.Email | Transport.Sms, request.Transport);
            // Assert.Same shows the builder keeps the given instances rather than copies.
            Assert.Same(email, request.Data.Email);
            Assert.Same(sms, request.Data.Sms);
            Assert.Same(attachments, request.Data.Attachments);
            Assert.Same(source, request.Source);

            var immediate = SendNotificationRequest.GetBuilder().Immediate().WithNoSource().WithEmail(email).Build();

            // Immediate leaves Date null.
            Assert.Null(immediate.Date);
            Assert.Equal(Transport.Email, immediate.Transport);
            // WithNoSource still yields a Source object, only with empty fields.
            Assert.NotNull(immediate.Source);
            Assert.Null(immediate.Source.Service);
        }

        [Fact]
        public void RejectsBadConfiguration()
        {
            var later = DateTime.UtcNow.AddHours(1);
            // A factory gives each assertion a fresh builder, so one check's transport cannot trip
            // another check.
            Func<ISendNotificationTransportDataBuilder> started = () => SendNotificationRequest.GetBuilder().Immediate().WithNoSource();

            // These builders keep their timing choice, so a second timing call of either kind must
            // throw.
            var immediate = SendNotificationRequest.GetBuilder();
            immediate.Immediate();
            var scheduled = SendNotificationRequest.GetBuilder();
            scheduled.SendAt(later);

            // Build with no transport added is rejected.
            Assert.Throws<BadBuilderConfigurationException>(() => started().Build());
            Assert.Throws<BadBuilderConfigurationException>(() => immediate.Immediate());
            Assert.Throws<BadBuilderConfigurationException>(() => immediate.SendAt(later));
            Assert.Throws<BadBuilderConfigurationException>(() => scheduled.SendAt(later));
            Assert.Throws<BadBuilderConfigurationException>(() => scheduled.Immediate());
            Assert.Throws<BadBuilderConfigurationException>(
                () => SendNotificationRequest.GetBuilder().SendAt(DateTime.UtcNow.AddMinutes(-1)));
            // Each transport may be added only once, so the second identical call throws.
            Assert.Throws<BadBuilderConfigurationException>(() => started().WithCall(new CallData()).WithCall(new CallData()));
            Assert.Throws<BadBuilderConfigurationException>(() => started().WithEmail(new EmailData()).WithEmail(new EmailData()));
            Assert.Throws<BadBuilderConfigurationException>(() => started().WithPush(new PushData()).WithPush(new PushData()));
            Assert.Throws<BadBuilderConfigurationException>(() => started().WithSms(new SmsData()).WithSms(new SmsData()));
            Assert.Throws<BadBuilderConfigurationException>(
                () => started().WithTelegramBotMessage(new TelegramData()).WithTelegramBotMessage(new TelegramData()));
        }
    }
}
