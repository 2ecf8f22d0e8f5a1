/*
 * Compact transport form of trigger collect details. G holds OID strings for SNMP Get requests, W
 * holds OID strings for SubTree requests, and L holds one entry per LFP request. ToModel expands
 * these into ICollectDetails, and FromModel groups the details back by type and kind.
 */
using PELDARIX.Edge.Collector;
using PELDARIX.Edge.Collector.Definition;
using PELDARIX.Edge.Collector.HTTP.LFP.Definition;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.Definition;
using WELTERIX.Tools.Collections;
using System.Collections.Generic;
using System.Linq;
namespace PELDARIX.Edge.Connector.Common.ApiModel
{
    public class TriggerDetails_ApiModel_V2
    {
        public List<string> G { get; set; }
        public List<string> W { get; set; }
        public List<string> L { get; set; }

        /// <summary>
        /// Lazy iterator that runs only when the HashSetCollection constructor in ToModel
        /// enumerates it; it yields Get requests first, then SubTree requests, then LFP requests.
        /// </summary>
        private IEnumerable<ICollectDetails> GetCollectDetails()
        {

            var gets = HashSetCollection<ICollectDetails>.Create(G?
                .Select(p => (ICollectDetails)new CollectSnmpRequest(Oid_ApiModel.FromCompactStr(p), 
                    CollectKind_Values.Get)).ToList());
            foreach (var item in gets)
                yield return item;

            var walks = HashSetCollection<ICollectDetails>.Create(W?
                .Select(p => (ICollectDetails)new CollectSnmpRequest(Oid_ApiModel.FromCompactStr(p),
                    CollectKind_Values.SubTree)).ToList());
            foreach (var item in walks)
                yield return item;

            // The text of each L entry is ignored; every entry yields a new CollectLfpRequest, so
            // only the number of entries matters.
            var lfps = HashSetCollection<ICollectDetails>.Create(L?
                .Select(p =>
                    (ICollectDetails)new CollectLfpRequest()).ToList());
            foreach (var item in lfps)
                yield return item;

        }

        public ITriggerDetails ToModel() =>
            new GroupCollect.TriggerDetails(new HashSetCollection<ICollectDetails>(this.GetCollectDetails()));

        public static TriggerDetails_ApiModel_V2 FromModel(ITriggerDetails value)
        {
            // Only SNMP requests of kind Get or SubTree and LFP requests are kept; a detail of any
            // other type or kind is dropped.
            var g = value.CollectDetails.OfType<CollectSnmpRequest>().Where(p=>p.Kind == CollectKind_Values.Get)
                .Select(p => Oid_ApiModel.ToCompactStr(p.Oid)).ToList();

            var w = value.CollectDetails.OfType<CollectSnmpRequest>().Where(p => p.Kind == CollectKind_Values.SubTree)
                .Select(p => Oid_ApiModel.ToCompactStr(p.Oid)).ToList();

            var l = value.CollectDetails.OfType<CollectLfpRequest>()
                .Select(p => string.Empty).ToList();
            
            // Empty lists become null: for example, two Get OIDs and nothing else give G with two
            // strings and leave W and L null.
            return new TriggerDetails_ApiModel_V2 { G = g.Any() ? g : null, W = w.Any() ? w : null, L = l.Any() ? l : null };

        }

        public override string ToString() => nameof(TriggerDetails_ApiModel_V2);
    }
}
