/*
 * Failed reply with no data; WithException also carries an exception. Neither overrides Equals, so
 * failed replies compare by reference.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class CollectHttpReplyFail : ICollectHttpReply
{
    public CollectHttpReplyFail()
    {
    }


    public class WithException : CollectHttpReplyFail
    {
        public WithException(Exception failException)
        {
            FailException = failException;
        }

        public Exception FailException { get; }
    }
}
