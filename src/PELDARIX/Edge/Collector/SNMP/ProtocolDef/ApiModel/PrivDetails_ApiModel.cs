/*
 * Mirrors AuthDetails_ApiModel for privacy settings: it converts a privacy type and passphrase to
 * and from SnmpPriv. OperationContext_ApiModel nests its schema fragment under Priv.
 */
using Zenririo = WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Definition;

using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class PrivDetails_ApiModel
    {
        public static string SchemaString()
        {
            return @"{
  'type': ['object','null'],
  'required' : ['PrivID','Phrase'],
  'properties': {
    'PrivID':{'type': 'object'},
    'Phrase':{'type': 'object'},
  }
}";
        }   
        /// <summary>
        /// Unlike AuthID, this property has no initializer, so a new instance holds the enum's
        /// default value.
        /// </summary>
        public PrivacyType_Values PrivID { get; set; }
        public string Phrase { get; set; } = string.Empty;

        public SnmpPriv ToModel()    
        { 
            return new SnmpPriv(Phrase, PrivID);
        }
        public static PrivDetails_ApiModel FromModel(SnmpPriv value)
        {
            return new PrivDetails_ApiModel()
            {
                PrivID = value.Id,
                Phrase = value.Phrase.Value,
            };
        }
    }
}
