/*
 * Groups instance, account and database identifiers for the API and converts the set to and from
 * DcaIdentifiers by handing each part to its own model's conversions.
 */
using PELDARIX.Common;
namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class DcaIdentifiers_ApiModel
    {
        /// <summary>
        /// Starting each part as a new object lets ToModel on a fresh instance yield Guid.Empty and
        /// -1 rather than throw.
        /// </summary>
        public DcaInstanceID_ApiModel DcaInstanceID { get; set; } = new();
        public AccountID_ApiModel AccountID { get; set; } = new();
        public DatabaseID_ApiModel DatabaseID { get; set; } = new();


        public DcaIdentifiers ToModel()
        {
            return new DcaIdentifiers(DcaInstanceID.ToModel(), AccountID.ToModel(), DatabaseID.ToModel());
        }

        public static DcaIdentifiers_ApiModel FromModel(DcaIdentifiers value)
        {
            return new DcaIdentifiers_ApiModel()
            {
                AccountID = AccountID_ApiModel.FromModel(value.AccountID),
                DatabaseID = DatabaseID_ApiModel.FromModel(value.DatabaseID),
                DcaInstanceID = DcaInstanceID_ApiModel.FromModel(value.DcaInstanceID)
            };
        }
    }
}
