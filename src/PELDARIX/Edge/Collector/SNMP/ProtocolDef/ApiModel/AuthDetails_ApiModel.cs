/*
 * Carries an SNMP authentication type and passphrase, converting them to SnmpAuth in ToModel and
 * back in FromModel. OperationContext_ApiModel nests its schema fragment under Auth.
 */
using WELTERIX.Snmp.Definition;
using Zenririo = WELTERIX.Snmp.Definition;

using WELTERIX.Snmp.Enums;

namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class AuthDetails_ApiModel
    {
        public static string SchemaString()
        {
            return @"{
  'type': ['object','null'],
  'required' : ['AuthID','Phrase'],
  'properties': {
    'AuthID':{'type': 'object'},
    'Phrase':{'type': 'object'},
  }
}";
        }
        public AuthType_Values AuthID { get; set; } = AuthType_Values.AUTH_MD5;
        public string Phrase { get; set; } = string.Empty;

        public SnmpAuth ToModel()    
        { 
            // SnmpAuth takes the passphrase first and the auth type second, the reverse of the
            // property order here.
            return new SnmpAuth(Phrase, AuthID);
        }
        public static AuthDetails_ApiModel FromModel(SnmpAuth value)
        {
            return new AuthDetails_ApiModel()
            {
                AuthID = value.Id,
                Phrase = value.Phrase.Value,
            };
        }
    }
}
