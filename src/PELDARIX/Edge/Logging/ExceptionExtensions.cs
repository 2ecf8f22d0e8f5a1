/*
 * Flattens an exception chain into text, one message line per exception, following InnerException
 * outward to inward until null.
 */
using System;
using System.Text;

namespace PELDARIX.Edge.Logging
{
    public static class ExceptionExtensions
    {
        public static string GetAllExceptions(this Exception e)
        {
            StringBuilder sb = new();
            Exception? ex = e;
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                // Only InnerException is followed, so an exception holding several inner ones
                // contributes just that one.
                ex = ex.InnerException;
            }
            return sb.ToString();
        }
    }
}
