/*
 * Data types for sending event payloads to DCA instances and reporting what came back. A
 * PostPayloadRequest groups PayloadRequestCollections by DCA instance ID. Each collection holds
 * PayloadRequests, and each request pairs an EventContent (an event code plus text) with an
 * optional relative lifetime. A PayloadResult is built from one request: it stamps the current UTC
 * time and turns the relative lifetime into an absolute expiry. TaskResult gathers these results
 * under one ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Event_Values = PELDARIX.Edge.StayAlive.Api.Definition.Enums.Event_Values;

namespace PELDARIX.Edge.StayAlive.Api.Definition.Models
{
    public class PayloadRequest
    {
        /// <summary>
        /// The constructor always replaces this default with its argument, so passing null leaves
        /// EventContent null.
        /// </summary>
        public EventContent EventContent { get; } = new EventContent();

        public PayloadRequest(TimeSpan? expires, EventContent eventContent)
        {
            Expires = expires;
            EventContent = eventContent;
        }

        /// <summary>
        /// A relative lifetime measured from when a result is created; null means the result never
        /// expires.
        /// </summary>
        public TimeSpan? Expires { get; }

        public override string ToString()
        {
            return string.Format("Expires: {0}, EventContent: {1}", Expires, EventContent);
        }
    }

    public class PostPayloadsResponse
    {
        public PostPayloadsResponse()
        {
        }
    }

    public class PayloadRequestCollection
    {
        public Guid DcaInstanceID { get; set; }
        public List<PayloadRequest> Payloads { get; set; } = new List<PayloadRequest>();

        public override string ToString()
        {
            // Prints only how many payloads there are, not their contents.
            return string.Format("DcaInstanceID: {0}, Payloads: {1}", DcaInstanceID, Payloads.Count);
        }
    }

    public class PostPayloadRequest
    {
        public PostPayloadRequest(Guid applicationID, List<PayloadRequestCollection> payloadRequests)
        {
            ApplicationID = applicationID;
            PayloadRequests = payloadRequests;
        }

        public Guid ApplicationID { get; }
        public List<PayloadRequestCollection> PayloadRequests { get; }
    }

    public class PayloadResult
    {
        public EventContent EventContent { get; set; } = new EventContent();

        public PayloadResult()
        {
        }

        /// <summary>
        /// The expiry is Created plus the request's lifetime. For example, a lifetime of 00:10:00
        /// created at 09:00 UTC gives an Expires of 09:10 UTC.
        /// </summary>
        public PayloadResult(PayloadRequest req)
        {
            if (req == null)
                throw new ArgumentNullException("req");

            Created = DateTime.UtcNow;
            // This copies the reference, so the result and the request share one EventContent
            // instance.
            EventContent = req.EventContent;
            if (req.Expires.HasValue)
                Expires = Created.Add(req.Expires.Value);
        }

        public DateTime Created { get; set; }
        public DateTime? Expires { get; set; }

        public override string ToString()
        {
            return string.Format("Created: {0}, Expires: {1}, EventContent: {2}", Created, Expires, EventContent);
        }
    }

    public class EventContent
    {
        public string Content { get; set; } = string.Empty;

        public EventContent()
        { }
        public EventContent(Event_Values eventValue, string content)
        {
            Event_Value = eventValue;
            Content = content;
        }

        /// <summary>
        /// Until it is set, this is Not_Defined (0).
        /// </summary>
        public Event_Values Event_Value { get; set; }

        public override string ToString()
        {
            return string.Format("Event_Value: {0}, Content:{1}", Event_Value, Content);
        }
    }

    public class PollResult
    {
        public PollResult(bool result)
        {
            Result = result;
        }

        public bool Result { get; }
    }

    public class TaskResult
    {
        public List<PayloadResult> Payloads { get; set; } = new List<PayloadResult>();
        public Guid ID { get; set; }
        public DateTime Created { get; set; }

        public override string ToString()
        {
            StringBuilder b = new StringBuilder();
            b.Append(string.Format("Guid: {0}, Created: {1}, ", ID, Created));
            foreach (var taskPayload in Payloads)
            {
                // Each payload must have a non-null EventContent. A null Expires is printed as an
                // empty value.
                b.Append(string.Format("[Expires: {0}, {1}]", taskPayload.Expires, taskPayload.EventContent.Event_Value.ToString()));
            }

            return b.ToString();
        }
    }
}
