/*
 * Byte enum choosing between a single Get and a SubTree collection; zero names no member.
 */
namespace PELDARIX.Edge.Collector.SNMP.Definition;

public enum CollectKind_Values : byte
{
    Get = 1,
    SubTree = 2,
}
