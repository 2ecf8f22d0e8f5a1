/*
 * Maps one SNMPv3 operation context to and from SnmpContextV3: the security level, user name,
 * context name, and auth and privacy details. ToModel wraps the two strings in SnmpUser and
 * SnmpContextName and calls ToModel on the auth and privacy models. FromModel unwraps the strings
 * and calls FromModel on those same models. The schema string nests the auth and privacy
 * fragments, so it changes whenever theirs do.
 */
using WELTERIX.Snmp.Definition;
using Zenririo = WELTERIX.Snmp.Definition;
using WELTERIX.Snmp.Enums;
namespace PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel
{
    public class OperationContext_ApiModel
    {

        public static string SchemaString()
        {
            // The result is built by string concatenation, so it embeds the current Auth and Priv
            // schema text as those properties' values.
            return @"{
  'type': ['object','null'],
  'required' : ['Levels','User','ContextName','Auth','Priv'],
  'properties': {
    'Levels':{'type': 'object'},
    'User':{'type': 'object'},
    'ContextName':{'type': 'object'},
    'Auth':" + AuthDetails_ApiModel.SchemaString() + @",
    'Priv':" + PrivDetails_ApiModel.SchemaString() + @",
  }
}";
        }

        public SecurityLevel_Values Levels { get; set; }
        public string User { get; set; } = string.Empty  ;
        public string ContextName { get; set; } = string.Empty ;
        public AuthDetails_ApiModel Auth { get; set; } = new AuthDetails_ApiModel() ; 
        /// <summary>
        /// Nullable, as the schema allows; ToModel reads a null Priv as the default details.
        /// </summary>
        public PrivDetails_ApiModel ? Priv { get; set; } = new PrivDetails_ApiModel() ; 

        public SnmpContextV3 ToModel()
        {
            // The constructor takes its arguments in the order user, context name, level, auth,
            // privacy, which differs from the property order.
            return new SnmpContextV3(new SnmpUser(User), new SnmpContextName(ContextName), Levels, Auth.ToModel(), (Priv ?? new PrivDetails_ApiModel()).ToModel());
        }

        public static OperationContext_ApiModel FromModel(SnmpContextV3 value)
        {
            return new OperationContext_ApiModel()
            {
                Levels = value.SecurityLevelId,
                User = value.User.Value,
                ContextName = value.ContextName.Value,
                Auth = AuthDetails_ApiModel.FromModel(value.Auth),
                Priv = PrivDetails_ApiModel.FromModel(value.Priv),
            };

        }
    }
}
