/*
 * Groups SNMP get outcomes by Oid into four dictionaries, one each for Ok, Timeout, Fail and
 * UnexpectedResponse results, each created empty with the object and reachable only through a
 * getter.
 */
using System.Collections.Generic;
using WELTERIX.Snmp.Definition;

namespace PELDARIX.Edge.Collector.SNMP
{
 public class CollectGetWorkingData
 {
 public Dictionary < Oid, GetResult.Ok > oks { get; } = new Dictionary < Oid, GetResult.Ok > ();

public Dictionary < Oid, GetResult.Timeout > timeouts { get; } =
 new Dictionary < Oid, GetResult.Timeout > ();

public Dictionary < Oid, GetResult.Fail > fails { get; } =
 new Dictionary < Oid, GetResult.Fail > ();

public Dictionary < Oid, GetResult.UnexpectedResponse > unexpecteds { get; } =
 new Dictionary < Oid, GetResult.UnexpectedResponse > ();
 }
}
