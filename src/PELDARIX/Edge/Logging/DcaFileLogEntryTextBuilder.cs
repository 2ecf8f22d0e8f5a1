/*
 * Formats one log entry into a StringBuilder for the Karambolo file logger. BuildEntryText
 * appends, in fixed order, a four-letter level tag, a UTC time, the category in a 45-column field,
 * the event id, any scopes, the message and any exception. Each step is a protected virtual
 * method, so a subclass can replace one piece while the order stays the same. Continuation lines
 * of the message and exception are indented by padding built once in the constructor. Instance is
 * a shared ready-made builder.
 */
using System;
using System.Globalization;
using System.Text;
using Karambolo.Extensions.Logging.File;
using Microsoft.Extensions.Logging;

namespace PELDARIX.Edge.Logging
{
    public class DcaFileLogEntryTextBuilder : IFileLogEntryTextBuilder
    {
        public static readonly DcaFileLogEntryTextBuilder Instance = new DcaFileLogEntryTextBuilder();

        protected readonly string _MessagePadding;
        private readonly string _NewLineWithMessagePadding;

        public DcaFileLogEntryTextBuilder()
        {
            // MessagePaddingWidth is virtual and read here, so a subclass override runs before
            // that subclass's constructor body and must not rely on its fields.
            _MessagePadding = new string(' ', MessagePaddingWidth);
            _NewLineWithMessagePadding = Environment.NewLine + _MessagePadding;
        }

        protected virtual int MessagePaddingWidth => 6;

        protected virtual void AppendLogLevel(StringBuilder sb, LogLevel logLevel)
        {
            sb.Append(GetLogLevelString(logLevel)).Append(": ");
        }

        protected virtual string GetLogLevelString(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case LogLevel.Trace:
                    return "trce";
                case LogLevel.Debug:
                    return "dbug";
                case LogLevel.Information:
                    return "info";
                case LogLevel.Warning:
                    return "warn";
                case LogLevel.Error:
                    return "fail";
                case LogLevel.Critical:
                    return "crit";
                default:
                    // LogLevel.None, or any value outside the six listed levels, throws, so such
                    // an entry cannot be formatted.
                    throw new ArgumentOutOfRangeException(nameof(logLevel));
            }
        }

        protected virtual void AppendTimestamp(StringBuilder sb, DateTimeOffset timestamp)
        {
            // Only the UTC time of day is written, with no date, e.g. "13:05:07.1234" followed by
            // two spaces.
            sb.Append(timestamp.UtcDateTime.ToString("HH:mm:ss.ffff", CultureInfo.InvariantCulture)).Append("  ");
        }

        protected virtual void AppendCategoryName(StringBuilder sb, string categoryName)
        {
            //// NOTE: Truncate the Category, we only want Class Name
            if (categoryName.StartsWith("PELDARIX") || categoryName.StartsWith("WELTERIX.Tools") || categoryName.StartsWith("WELTERIX."))
            {
                // Keeps the text after the last dot, e.g. "PELDARIX.Edge.Foo" becomes "Foo".
                categoryName = categoryName.Substring(categoryName.LastIndexOf('.') + 1);
            }
            // Left-aligns the name in 45 characters; longer names are not cut, so the event id
            // shifts right.
            sb.Append(String.Format("{0,-45}", categoryName));
        }

        protected virtual void AppendEventId(StringBuilder sb, EventId eventId)
        {
            sb.Append(" [").Append(eventId).Append(']');
        }

        protected virtual void AppendLogScope(StringBuilder sb, object scope)
        {
            sb.Append(_NewLineWithMessagePadding).Append("=> ").Append(scope);
        }

        protected virtual void AppendLogScopeInfo(StringBuilder sb, IExternalScopeProvider scopeProvider)
        {
            int length = sb.Length;
            // The tuple state passes the builder and start length in, and a space is written
            // before every scope except the first.
            scopeProvider.ForEachScope((scope, state) =>
            {
                var (builder, initialLength) = state;

                if (builder.Length > initialLength)
                    builder.Append(' ');
                builder.Append(scope);
            }, (sb, length));

            // Only when some scope text was written: padding goes in front of it and the line is
            // ended, so the message starts on a new line.
            if (sb.Length > length)
            {
                sb.Insert(length, _MessagePadding);
                sb.AppendLine();
            }
        }

        protected virtual void AppendMessage(StringBuilder sb, string message)
        {
            // A multi-line message starts on its own line so all of its lines share the same
            // padding.
            if (message.Contains(Environment.NewLine))
                sb.AppendLine();
            sb.Append(_MessagePadding);

            int length = sb.Length;
            sb.AppendLine(message);
            // The range covers only the message text, so the newline AppendLine adds at the end is
            // not padded; "a\nb" becomes "a", a newline, six spaces, "b".
            sb.Replace(Environment.NewLine, _NewLineWithMessagePadding, length, message.Length);
        }

        protected virtual void AppendException(StringBuilder sb, Exception exception)
        {
            // Every newline in the exception text, stack trace lines included, is followed by the
            // padding.
            sb.AppendLine(exception.ToString().Replace(Environment.NewLine, _NewLineWithMessagePadding));
        }

        public void BuildEntryText(StringBuilder sb, string categoryName, LogLevel logLevel, EventId eventId, string message, Exception exception, IExternalScopeProvider scopeProvider, DateTimeOffset timestamp)
        {
            AppendLogLevel(sb, logLevel);
            AppendTimestamp(sb, timestamp);
            AppendCategoryName(sb, categoryName);
            AppendEventId(sb, eventId);
            if (scopeProvider != null)
                AppendLogScopeInfo(sb, scopeProvider);
            // With no scopes, message or exception the entry ends after the event id with no
            // newline.
            if (!string.IsNullOrEmpty(message))
                AppendMessage(sb, message);
            if (exception != null)
                AppendException(sb, exception);
        }
    }
}
