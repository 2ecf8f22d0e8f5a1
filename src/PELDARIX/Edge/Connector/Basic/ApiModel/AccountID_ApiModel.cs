/*
 * Holds an account identifier as a plain int for the API and casts it to and from the AccountID
 * model through Account_Values; a null model becomes a null object.
 */
using PELDARIX.Common;
using PELDARIX.BaseStore.Enums;
using System;

namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class AccountID_ApiModel
    {
        public int Value { get; set; } = -1; 

        public AccountID ToModel()
        {
            return new AccountID((Account_Values)this.Value);
        }

        public static AccountID_ApiModel FromModel(AccountID value)
        {
            return new AccountID_ApiModel {  Value = (int)value.Value};
        }
        public static AccountID_ApiModel? FromModel(Nullable<AccountID> value)
        {
            if (!value.HasValue) { return null; }
            // The first .Value unwraps the Nullable, and the second reads the enum inside
            // AccountID.
            return new AccountID_ApiModel { Value = (int)value.Value.Value };
        }
        public static implicit operator AccountID_ApiModel(int v)
        {
            return new AccountID_ApiModel() { Value = v };
        }
    }
}
