/*
 * Keeps the base entry format but writes scopes without a following line break, so the padded
 * message continues on the scope line.
 */
using System.Text;
using Karambolo.Extensions.Logging.File;
using Microsoft.Extensions.Logging;

namespace PELDARIX.Edge.Logging
{
    public class DcaFileLogEntryTextBuilder2 : DcaFileLogEntryTextBuilder
    {
        protected override void AppendLogScopeInfo(StringBuilder sb, IExternalScopeProvider scopeProvider)
        {
            int length = sb.Length;
            scopeProvider.ForEachScope((scope, state) =>
            {
                var (builder, initialLength) = state;

                if (builder.Length > initialLength)
                    builder.Append(' ');
                builder.Append(scope);
            }, (sb, length));

            // Padding goes only before the first scope, and no newline is added.
            if (sb.Length > length)
                sb.Insert(length, _MessagePadding);
        }
    }
}
