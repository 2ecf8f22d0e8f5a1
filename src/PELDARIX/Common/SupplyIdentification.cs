/*
 * Bundles three enum values (SupplyDefId, SupplyDefMapId and SupplyLevelPatternId) as read-only
 * properties behind an interface. An immutable class implements it and offers a shared EMPTY
 * instance.
 */
namespace PELDARIX.Common
{
    public interface ISupplyIdentification
    {
        PELDARIX.BaseStore.Enums.SupplyDef_Values SupplyDefId { get; }
        PELDARIX.BaseStore.Enums.SupplyDefMap_Values SupplyDefMapId { get; }
        PELDARIX.BaseStore.Enums.SupplyLevelPattern_Values SupplyLevelPatternId { get; }
    }

    /// <summary>
    /// The class does not override Equals, so two instances with the same three values are unequal.
    /// A check against EMPTY matches only that shared object, not another instance built from (0,
    /// 0, 0).
    /// </summary>
    public class SupplyIdentification : ISupplyIdentification
    {
        public PELDARIX.BaseStore.Enums.SupplyDef_Values SupplyDefId { get; }
        public PELDARIX.BaseStore.Enums.SupplyDefMap_Values SupplyDefMapId { get; }
        public PELDARIX.BaseStore.Enums.SupplyLevelPattern_Values SupplyLevelPatternId { get; }
        public SupplyIdentification(
            PELDARIX.BaseStore.Enums.SupplyDef_Values supplyDefID,
            PELDARIX.BaseStore.Enums.SupplyDefMap_Values supplyDefMapID,
            PELDARIX.BaseStore.Enums.SupplyLevelPattern_Values supplyLevelPatternID)
        {
            SupplyDefId = supplyDefID;
            SupplyDefMapId = supplyDefMapID;
            SupplyLevelPatternId = supplyLevelPatternID;
        }
        public static SupplyIdentification EMPTY = new SupplyIdentification(0, 0, 0);
    }
}
