/*
 * Builds a SendNotificationRequest through a chain of calls, with one instance acting as all three
 * builder stages and keeping its state in private fields. The timing methods and the per-transport
 * methods throw BadBuilderConfigurationException on repeats and conflicts. Build then checks that
 * at least one transport payload and a timing choice were set. It derives the transport flags from
 * which payloads are non-null and replaces a missing source with an empty NotificationSource.
 */
using System;
using System.Collections.ObjectModel;
using telmeRex.NotificationService.Client.Contracts.Requests;
using telmeRex.NotificationService.Client.Enums;
using telmeRex.NotificationService.Client.Exceptions;
using telmeRex.NotificationService.Client.Models;

namespace telmeRex.NotificationService.Client.Helpers
{
    /// <summary>
    /// The constructor is internal, so code outside this assembly gets an instance through
    /// SendNotificationRequest.GetBuilder.
    /// </summary>
    public class SendNotificationRequestBuilder
        : ISendNotificationRequestBuilder, ISendNotificationSourceBuilder, ISendNotificationTransportDataBuilder
    {
        /// <summary>
        /// Null until Immediate runs; only HasValue is ever read, so the stored true carries no
        /// extra meaning.
        /// </summary>
        private bool? _immediate;
        /// <summary>
        /// Set only by SendAt and copied to the request's Date, so it stays null when sending is
        /// immediate.
        /// </summary>
        private DateTime? _date;

        /// <summary>
        /// For each payload field, null means the channel is unused. A non-null value both blocks a
        /// second With call for that channel and adds the channel's flag in DefineTransport.
        /// </summary>
        private CallData _call;

        private EmailData _email;

        private SmsData _sms;

        private TelegramData _telegramBot;

        private PushData _push;
        /// <summary>
        /// Stays null after WithNoSource, and Build substitutes an empty source.
        /// </summary>
        private NotificationSource _source;
        /// <summary>
        /// Passed into NotificationData unchanged and stays null if WithAttachments is never
        /// called.
        /// </summary>
        private Collection<NotificationAttachment> _attachments;

        internal SendNotificationRequestBuilder()
        {
        }

        /// <summary>
        /// A missing transport is reported before missing timing. The staged interfaces reach Build
        /// only after Immediate or SendAt, but the class exposes every stage publicly, so the
        /// timing check still applies when the class is used directly.
        /// </summary>
        public SendNotificationRequest Build()
        {
            if (!AnyTransportDataProvided())
            {
                throw new BadBuilderConfigurationException("No transport provided");
            }

            if (!SendDataProvided())
            {
                throw new BadBuilderConfigurationException(
                    "Call Immediate or SendAt to define sending method");
            }

            // Example: with WithSms and WithEmail called, Immediate chosen and no source, Date is
            // null, Transport is Sms | Email = 1 + 2 = 3, the unused payloads stay null and Source
            // is a new empty object.
            return new SendNotificationRequest
            {
                Date = _date,
                Transport = DefineTransport(),
                Data = new NotificationData
                {
                    Call = _call,
                    Email = _email,
                    Push = _push,
                    Sms = _sms,
                    TelegramBot = _telegramBot,
                    Attachments = _attachments,
                },
                Source = _source ?? new NotificationSource(),
            };
        }

        /// <summary>
        /// Immediate and SendAt exclude each other, and each may succeed once. _date is checked
        /// first, so the conflict message takes precedence over the repeat message.
        /// </summary>
        public ISendNotificationSourceBuilder Immediate()
        {
            if (_date.HasValue)
            {
                throw new BadBuilderConfigurationException(
                    "Immediate method can not be called after SendAt is called.");
            }

            if (_immediate.HasValue)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call Immediate method more than once.");
            }

            _immediate = true;
            return this;
        }

        public ISendNotificationSourceBuilder SendAt(DateTime date)
        {
            if (_immediate.HasValue)
            {
                throw new BadBuilderConfigurationException(
                    "SendAt method can not be called after Immediate is called.");
            }

            if (_date.HasValue)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call SendAt method more than once.");
            }

            // A date exactly equal to UtcNow is accepted; only earlier instants are rejected.
            // DateTime comparison ignores Kind, so the argument is compared as if it were UTC.
            if (date < DateTime.UtcNow)
            {
                throw new BadBuilderConfigurationException(
                    "Date of sending cannot be less than now.");
            }

            _date = date;
            return this;
        }

        /// <summary>
        /// Each With method accepts a payload only once and throws on a second call. Passing null
        /// leaves the field null, so the channel still counts as unset and the method can be called
        /// again.
        /// </summary>
        public ISendNotificationTransportDataBuilder WithCall(CallData transportData)
        {
            if (_call != null)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call WithCall method more than once.");
            }

            _call = transportData;
            return this;
        }

        public ISendNotificationTransportDataBuilder WithEmail(EmailData transportData)
        {
            if (_email != null)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call WithEmail method more than once.");
            }

            _email = transportData;
            return this;
        }

        public ISendNotificationTransportDataBuilder WithPush(PushData transportData)
        {
            if (_push != null)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call WithPush method more than once.");
            }

            _push = transportData;
            return this;
        }

        public ISendNotificationTransportDataBuilder WithSms(SmsData transportData)
        {
            if (_sms != null)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call WithSms method more than once.");
            }

            _sms = transportData;
            return this;
        }

        public ISendNotificationTransportDataBuilder WithTelegramBotMessage(TelegramData telegramData)
        {
            if (_telegramBot != null)
            {
                throw new BadBuilderConfigurationException(
                    "Do not call WithTelegramBotMessage method more than once.");
            }

            _telegramBot = telegramData;
            return this;
        }

        /// <summary>
        /// True when at least one payload is non-null; Build rejects the request otherwise.
        /// </summary>
        private bool AnyTransportDataProvided()
        {
            return _call is not null
                   || _email is not null
                   || _sms is not null
                   || _push is not null
                   || _telegramBot is not null;
        }

        /// <summary>
        /// Either field having a value means a timing method completed, since _immediate is only
        /// ever set to true.
        /// </summary>
        private bool SendDataProvided()
        {
            return _date.HasValue
                   || _immediate.HasValue;
        }

        /// <summary>
        /// Starts from None and ORs in one flag per non-null payload, so the result mirrors what
        /// NotificationData carries. Example: call and Telegram payloads give Call | TelegramBot =
        /// 8 + 16 = 24.
        /// </summary>
        private Transport DefineTransport()
        {
            var transport = Transport.None;
            if (_call is not null)
            {
                transport |= Transport.Call;
            }

            if (_email is not null)
            {
                transport |= Transport.Email;
            }

            if (_push is not null)
            {
                transport |= Transport.Push;
            }

            if (_sms is not null)
            {
                transport |= Transport.Sms;
            }

            if (_telegramBot is not null)
            {
                transport |= Transport.TelegramBot;
            }

            return transport;
        }

        /// <summary>
        /// Stores whatever is passed, including null, in which case Build falls back to an empty
        /// source. There is no repeat check here, unlike the timing and transport methods.
        /// </summary>
        public ISendNotificationTransportDataBuilder From(NotificationSource source)
        {
            _source = source;
            return this;
        }

        /// <summary>
        /// Leaves _source null, so Build supplies an empty NotificationSource.
        /// </summary>
        public ISendNotificationTransportDataBuilder WithNoSource()
        {
            return this;
        }

        /// <summary>
        /// A later call replaces the stored collection rather than merging into it.
        /// </summary>
        public ISendNotificationRequestBuilder WithAttachments(Collection<NotificationAttachment> attachments)
        {
            _attachments = attachments;
            return this;
        }
    }
}
