/*
 * Carries a database identifier as an int and casts it to and from the DatabaseID model.
 */
using PELDARIX.Common;
using PELDARIX.BaseStore.Enums;
namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class DatabaseID_ApiModel
    {
        public int Value { get; set; } = -1;

        public DatabaseID ToModel()
        {
            // The enum cast does not check the number, so an unset -1 passes through unchanged.
            return new DatabaseID((Database_Values)this.Value);
        }

        public static DatabaseID_ApiModel FromModel(DatabaseID value)
        {
            return new DatabaseID_ApiModel { Value = (int)value.Value };
        }
    }
}
