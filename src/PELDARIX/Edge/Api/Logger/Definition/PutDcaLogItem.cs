/*
 * Holds one log entry as read-only values: its time, its Microsoft.Extensions.Logging level, its
 * category and message text, and optionally a scopes string.
 */
using Microsoft.Extensions.Logging;
using System;

namespace PELDARIX.Edge.Api.Logger.Definition
{
    public class PutDcaLogItem
    {
        /// <summary>
        /// Leaves Scopes null; the five-argument constructor is the only one that sets it.
        /// </summary>
        public PutDcaLogItem(DateTime dateTime, LogLevel logLevel, String category, String message)
        {
            DateTime = dateTime;
            LogLevel = logLevel;
            Category = category;
            Message = message;
        }

        public PutDcaLogItem(DateTime dateTime, LogLevel logLevel, String category, String message,String scopes)
        {
            DateTime = dateTime;
            LogLevel = logLevel;
            Category = category;
            Scopes = scopes;
            Message = message;
        }


        public DateTime DateTime { get; }
        public LogLevel LogLevel { get; }
        public String Category { get; }
        public String Scopes { get; }
        public String Message { get; }

    }
}
