/*
 * Carries SNMP collect requests, each an OID plus a request kind, between the API model and the
 * internal ICollectDetails model in both directions. The collection converts each item through
 * CollectDetails_ApiModel and builds a hash set on the way back in. Converting out keeps only SNMP
 * requests, and an item without both OID and kind comes back in as a "none" request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.SNMP.Definition;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Connector.Common.ApiModel;

public class CollectDetailsCollection_ApiModel
{
    public IHashSetCollection<ICollectDetails> ToModel()
    {
        // Items go into a hash set, so entries whose models compare equal collapse into one.
        return new HashSetCollection<ICollectDetails>(CollectDetailsList.Select(p => p.ToModel()));
    }

    public static CollectDetailsCollection_ApiModel FromModel(IHashSetCollection<ICollectDetails> value)
    {
        // OfType keeps only CollectSnmpRequest items, so LFP and "none" requests are dropped from
        // the outgoing list instead of becoming empty entries.
        return new CollectDetailsCollection_ApiModel { CollectDetailsList = value.OfType<CollectSnmpRequest>().Select(p => CollectDetails_ApiModel.FromModel(p)).ToList() };
    }

    public List<CollectDetails_ApiModel> CollectDetailsList { get; set; } = new List<CollectDetails_ApiModel>();

}

public class CollectDetails_ApiModel
{
    /// <example>"oid":"1.3.6.1.2.1.1.2.0"</example>
    public Oid_ApiModel Oid { get; set; }

    /// <summary>
    /// SNMP Request kind.<br/>
    /// Default: null.<br/>
    /// </summary>
    public CollectKind_Values? Kind { get; set; }

    public ICollectDetails ToModel()
    {
        // Both the OID and the kind are required. If either is missing, the item becomes a
        // CollectNoneRequest, so a half-filled entry is not rejected.
        if (Oid is not null && Kind.HasValue)
        {
            return new CollectSnmpRequest(Oid.ToModel(), Kind.Value);
        }
        return new CollectNoneRequest();
    }

    public static CollectDetails_ApiModel FromModel(ICollectDetails value)
    {
        try
        {
            return value switch
            {
                CollectSnmpRequest snmpRequest => new CollectDetails_ApiModel { Kind = snmpRequest.Kind, Oid = Oid_ApiModel.FromModel(snmpRequest.Oid) },
                Collector.HTTP.LFP.Definition.CollectLfpRequest              => new CollectDetails_ApiModel(),
                CollectNoneRequest              => new CollectDetails_ApiModel(),
                _ => throw new Exception("Unknown ICollectDetails")
            };
        }
        catch (Exception ex)
        {
            // The message is written to the console, then the bare throw rethrows the same
            // exception with its stack trace intact.
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Shorthand for a single-value Get request on the given OID string.
    /// </summary>
    public static CollectDetails_ApiModel Get(string oid)
    {
        return new CollectDetails_ApiModel { Oid = new Oid_ApiModel { Value = oid }, Kind = CollectKind_Values.Get };
    }
    public static CollectDetails_ApiModel SubTree(string oid)
    {
        return new CollectDetails_ApiModel { Oid = new Oid_ApiModel { Value = oid }, Kind = CollectKind_Values.SubTree };
    }
}
